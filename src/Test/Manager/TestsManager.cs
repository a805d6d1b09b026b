/*
 * Creates and edits Tests entities, keeping the code unique across channels and requiring valid
 * links to a channel and a test show. CreateAsync builds the test with empty code, channel and
 * show ids, then sets the code, loads the channel to copy its id, site and tenant, and loads the
 * referenced show. UpdateAsync re-checks the code and show before applying the remaining fields.
 * It takes no channel or TestType, so those are set only at creation. Entities are returned
 * unsaved.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Domain.Services;
using QuaviNia.XTime.AIStudy.Enum;
using QuaviNia.XTime.AIStudy.Test.Shared;
using QuaviNia.XTime.AIStudy.Test.Test;
using QuaviNia.XTime.Enum;
using QuaviNia.XTime.Site.Exceptions;
using QuaviNia.XTime.Site.Site;

namespace QuaviNia.XTime.AIStudy.Test.Manager
{
    public class TestsManager : DomainService
    {
        private ITestShowsRepository _testShowsRepository;
        private IChannelsRepository _channelsRepository;
        private ITestsRepository _testsRepository;
        public TestsManager(
            ITestShowsRepository testShowsRepository,
            IChannelsRepository channelsRepository,
            ITestsRepository testsRepository)
        {
            _testShowsRepository = testShowsRepository;
            _channelsRepository = channelsRepository;
            _testsRepository = testsRepository;
        }
        public async Task<Tests> CreateAsync(
            Guid channelId,
            string title,
            string code,
            string subTitle,
            string thumb,
            string synopsis,
            string prompts,
            CompleteType completeType,
            QuestionShowType questionShowType,
            ItemShowType itemShowType,
            Guid testShowId,
            string config,
            Status status,
            int level,
            TestType type,
            int sort)
        {
            // Code and TestShowId start empty and are filled by the three calls below. Their order
            // decides which error is reported: a code clash comes before a bad channel, and a bad
            // channel before a bad show.
            var model = new Tests(
                GuidGenerator.Create(),
                Guid.Empty,
                title,
                string.Empty,
                subTitle,
                thumb,
                synopsis,
                prompts,
                completeType,
                questionShowType,
                itemShowType,
                Guid.Empty,
                config,
                status,
                level,
                type,
                sort);
            await SetCodeAsync(model, code).ConfigureAwait(false);
            await SetChannelIdAsync(model, channelId).ConfigureAwait(false);
            await SetTestShowIdAsync(model, testShowId).ConfigureAwait(false);
            return model;
        }
        public async Task<Tests> UpdateAsync(
            [Required(ErrorMessage = "{0}不能为空。")]
            Tests tests,
            string title,
            string code,
            string subTitle,
            string thumb,
            string synopsis,
            string prompts,
            CompleteType completeType,
            QuestionShowType questionShowType,
            ItemShowType itemShowType,
            Guid testShowId,
            string config,
            Status status,
            int level,
            int sort)
        {
            // A null test throws ArgumentNullException before any lookup.
            Check.NotNull(tests, nameof(tests));
            // Code and show are validated before any plain setter runs, so a failure leaves the
            // other fields unchanged. If the code passes but the show check then fails, the new
            // code has already been assigned.
            await SetCodeAsync(tests, code).ConfigureAwait(false);
            await SetTestShowIdAsync(tests, testShowId).ConfigureAwait(false);
            tests.SetSort(sort);
            tests.SetSubTitle(subTitle);
            tests.SetStatus(status);
            tests.SetSynopsis(synopsis);
            tests.SetTitle(title);
            tests.SetThumb(thumb);
            tests.SetPrompts(prompts);
            tests.SetCompleteType(completeType);
            tests.SetQuestionShowType(questionShowType);
            tests.SetItemShowType(itemShowType);
            tests.SetConfig(config);
            tests.SetLevel(level);
            return tests;
        }
        public async Task SetCodeAsync(
            [Required(ErrorMessage = "{0}不能为空。")]
            Tests tests,
            [Required(ErrorMessage = "{0}不能为空。")]
            [MaxLength(50, ErrorMessage = "{0}长度不能超过{1}。")]
            [MinLength(3, ErrorMessage = "{0}长度不能小于{1}。")]
            string code
            )
        {
            // No channel filter applies here, so a code is compared against tests in every
            // channel, case-insensitively through ToLower.
            var model = await _testsRepository.FirstOrDefaultAsync(x => x.Code.ToLower() == code.ToLower()).ConfigureAwait(false);
            // An empty Code marks a test being created, where any match clashes. A test that
            // already has a code may keep it, because a match with the same Id passes. Example:
            // updating test X to 'quiz' passes if the only 'QUIZ' row is X itself, and throws if
            // that row belongs to test Y.
            if (string.IsNullOrEmpty(tests.Code))
            {
                if (model != null)
                {
                    throw new ArgumentException($"{nameof(code)}已经存在。");
                }
            }
            else
            {
                if (model != null && model.Id != tests.Id)
                {
                    throw new ArgumentException($"{nameof(code)}已经存在。");
                }
            }
            tests.Code = code;
        }
        private async Task SetChannelIdAsync(
            [Required(ErrorMessage = "{0}不能为空。")]
        Tests tests,
            [Required(ErrorMessage = "{0}不能为空。")]
        Guid channelId)
        {
            // An empty channel id throws ParameterValueErrorException without a query, and an
            // unknown one throws DataNotExistsErrorException.
            if (channelId == Guid.Empty)
            {
                throw new ParameterValueErrorException(nameof(channelId));
            }
            var channel = await _channelsRepository.FirstOrDefaultAsync(x => x.Id == channelId).ConfigureAwait(false);
            if (channel == null)
            {
                throw new DataNotExistsErrorException(nameof(channelId));
            }
            // Site and tenant come from the channel, so a test always shares its channel's site
            // and tenant.
            tests.ChannelId = channel.Id;
            tests.SiteId = channel.SiteId;
            tests.TenantId = channel.TenantId;
        }
        private async Task SetTestShowIdAsync(
            [Required(ErrorMessage = "{0}不能为空。")]
        Tests tests,
            [Required(ErrorMessage = "{0}不能为空。")]
        Guid testShowId)
        {
            // Guid.Empty is rejected, so every test must reference a stored test show, on update
            // as well as on create.
            if (testShowId == Guid.Empty)
            {
                throw new ParameterValueErrorException(nameof(testShowId));
            }
            var testShow = await _testShowsRepository.FirstOrDefaultAsync(x => x.Id == testShowId).ConfigureAwait(false);
            if (testShow == null)
            {
                throw new DataNotExistsErrorException(nameof(testShowId));
            }
            tests.TestShowId = testShow.Id;
        }
    }
}
