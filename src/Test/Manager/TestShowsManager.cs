/*
 * Creates and edits TestShows entities, keeping each show's code unique within its channel.
 * CreateAsync builds the show with an empty code and channel, runs SetCodeAsync against the
 * requested channel, then calls SetChannelIdAsync to load the channel and copy its id, site and
 * tenant. UpdateAsync re-checks the code against the show's current channel before applying the
 * other fields, and never moves a show to another channel. Entities are returned unsaved.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Domain.Services;
using QuaviNia.XTime.AIStudy.Test.Shared;
using QuaviNia.XTime.Enum;
using QuaviNia.XTime.Site.Exceptions;
using QuaviNia.XTime.Site.Site;

namespace QuaviNia.XTime.AIStudy.Test.Manager
{
    public class TestShowsManager : DomainService
    {
        private ITestShowsRepository _testShowsRepository;
        private IChannelsRepository _channelsRepository;
        public TestShowsManager(
            ITestShowsRepository testShowsRepository,
            IChannelsRepository channelsRepository = null)
        {
            _testShowsRepository = testShowsRepository;
            _channelsRepository = channelsRepository;
        }
        public async Task<TestShows> CreateAsync(
            Guid channelId,
            string title,
            string code,
            string subTitle,
            string thumb,
            string synopsis,
            string config,
            Status status,
            int sort)
        {
            // Code is passed as string.Empty, so SetCodeAsync treats the show as new and rejects
            // any existing match.
            var model = new TestShows(
                GuidGenerator.Create(),
                Guid.Empty,
                title,
                string.Empty,
                subTitle,
                thumb,
                synopsis,
                config,
                status,
                sort);
            // The code check uses the channelId argument, because ChannelId is only filled by the
            // next call. A duplicate code throws before the channel is validated.
            await SetCodeAsync(model, code, channelId).ConfigureAwait(false);
            await SetChannelIdAsync(model, channelId).ConfigureAwait(false);
            return model;
        }
        public async Task<TestShows> UpdateAsync(
            [Required(ErrorMessage = "{0}不能为空。")]
            TestShows testShows,
            string title,
            string code,
            string subTitle,
            string thumb,
            string synopsis,
            string config,
            Status status,
            int sort)
        {
            Check.NotNull(testShows, nameof(testShows));
            // The code is checked first, so a clash throws before any other field changes.
            await SetCodeAsync(testShows, code, testShows.ChannelId).ConfigureAwait(false);
            testShows.SetSort(sort);
            testShows.SetSubTitle(subTitle);
            testShows.SetStatus(status);
            testShows.SetSynopsis(synopsis);
            testShows.SetTitle(title);
            testShows.SetThumb(thumb);
            testShows.SetConfig(config);
            return testShows;
        }
        public async Task SetCodeAsync(
            [Required(ErrorMessage = "{0}不能为空。")]
            TestShows testShows,
            [Required(ErrorMessage = "{0}不能为空。")]
            [MaxLength(50, ErrorMessage = "{0}长度不能超过{1}。")]
            [MinLength(3, ErrorMessage = "{0}长度不能小于{1}。")]
            string code,
            [Required(ErrorMessage = "{0}不能为空。")]
            Guid channelId
            )
        {
            // The match is case-insensitive, through ToLower on both sides, and limited to
            // channelId. For example, 'ABC' clashes with a stored 'abc' in the same channel but
            // not with one in another channel.
            var model = await _testShowsRepository.FirstOrDefaultAsync(x => x.ChannelId == channelId && x.Code.ToLower() == code.ToLower()).ConfigureAwait(false);
            // A show without a code is treated as new, so any match is a clash. A show that has a
            // code may keep it, so a match carrying its own Id passes.
            if (string.IsNullOrEmpty(testShows.Code))
            {
                if (model != null)
                {
                    throw new ArgumentException($"{nameof(code)}已经存在。");
                }
            }
            else
            {
                if (model != null && model.Id != testShows.Id)
                {
                    throw new ArgumentException($"{nameof(code)}已经存在。");
                }
            }
            testShows.Code = code;
        }
        private async Task SetChannelIdAsync(
            [Required(ErrorMessage = "{0}不能为空。")]
        TestShows testShows,
            [Required(ErrorMessage = "{0}不能为空。")]
        Guid channelId)
        {
            // An empty channel id throws ParameterValueErrorException, and an id with no stored
            // channel throws DataNotExistsErrorException.
            if (channelId == Guid.Empty)
            {
                throw new ParameterValueErrorException(nameof(channelId));
            }
            var channel = await _channelsRepository.FirstOrDefaultAsync(x => x.Id == channelId).ConfigureAwait(false);
            if (channel == null)
            {
                throw new DataNotExistsErrorException(nameof(channelId));
            }
            testShows.ChannelId = channel.Id;
            testShows.SiteId = channel.SiteId;
            testShows.TenantId = channel.TenantId;
        }
    }
}
