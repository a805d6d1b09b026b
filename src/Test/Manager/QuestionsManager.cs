/*
 * Creates and edits Questions entities that belong to a test. CreateAsync builds the question with
 * a fresh id from GuidGenerator and Guid.Empty for the test. SetTestIdAsync then loads the test
 * and copies its id, channel, site and tenant onto the question, so those links always match the
 * stored test. UpdateAsync rewrites only the content fields through the entity's setters and
 * leaves the test link alone. Neither method saves; the returned entity must be persisted
 * elsewhere.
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

namespace QuaviNia.XTime.AIStudy.Test.Manager
{
    public class QuestionsManager : DomainService
    {
        private readonly ITestsRepository _testsRepository;
        public QuestionsManager(
            ITestsRepository testsRepository)
        {
            _testsRepository = testsRepository;
        }
        public async Task<Questions> CreateAsync(
            Guid testId,
            string title,
            string prompts,
            string successPrompts,
            string answer,
            int showTime,
            string showTestItems,
            Status status,
            int sort)
        {
            var model = new Questions(
                GuidGenerator.Create(),
                Guid.Empty,
                title,
                prompts,
                successPrompts,
                answer,
                showTime,
                showTestItems,
                status,
                sort);
            await SetTestIdAsync(model, testId).ConfigureAwait(false);
            return model;
        }
        public async Task<Questions> UpdateAsync(
            [Required(ErrorMessage = "{0}不能为空。")]
            Questions questions,
            string title,
            string prompts,
            string successPrompts,
            string answer,
            int showTime,
            string showTestItems,
            Status status,
            int sort)
        {
            // Check.NotNull throws ArgumentNullException for a null question before any setter
            // runs, so null input never leaves a half-updated entity.
            Check.NotNull(questions, nameof(questions));
            questions.SetAnswer(answer);
            questions.SetStatus(status);
            questions.SetTitle(title);
            questions.SetPrompts(prompts);
            questions.SetSuccessPrompts(successPrompts);
            questions.SetShowTime(showTime);
            questions.SetSort(sort);
            questions.SetShowTestItems(showTestItems);
            return questions;
        }
        private async Task SetTestIdAsync(
            [Required(ErrorMessage = "{0}不能为空。")]
        Questions questions,
            [Required(ErrorMessage = "{0}不能为空。")]
        Guid testId)
        {
            // Fails in two steps: an empty test id throws ParameterValueErrorException without a
            // query, and an id with no stored test throws DataNotExistsErrorException.
            if (testId == Guid.Empty)
            {
                throw new ParameterValueErrorException(nameof(testId));
            }
            var test = await _testsRepository.FirstOrDefaultAsync(x => x.Id == testId).ConfigureAwait(false);
            if (test == null)
            {
                throw new DataNotExistsErrorException(nameof(testId));
            }
            // TestId is taken from the loaded test. It equals the argument, because the lookup
            // matched on Id.
            questions.TestId = test.Id;
            questions.ChannelId = test.ChannelId;
            questions.SiteId = test.SiteId;
            questions.TenantId = test.TenantId;
        }
    }
}
