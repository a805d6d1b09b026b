/*
 * Creates and edits TestItems entities attached to a test. CreateAsync builds the item with a new
 * id and Guid.Empty for the test, then SetTestIdAsync loads the test and copies only its id and
 * tenant onto the item; no channel or site is copied. UpdateAsync rewrites the content fields
 * through the entity's setters and keeps the test link. The returned entities are not saved here.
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
    public class TestItemsManager : DomainService
    {
        private readonly ITestsRepository _testsRepository;
        public TestItemsManager(
            ITestsRepository testsRepository)
        {
            _testsRepository = testsRepository;
        }
        public async Task<TestItems> CreateAsync(
            Guid testId,
            string title,
            string image,
            string video,
            string audio,
            Status status,
            string config,
            int sort)
        {
            var model = new TestItems(
                GuidGenerator.Create(),
                Guid.Empty,
                title,
                image,
                video,
                audio,
                status,
                config,
                sort);
            // The test lookup runs after construction. A bad test id therefore throws after a new
            // id has been drawn but before anything is returned.
            await SetTestIdAsync(model, testId).ConfigureAwait(false);
            return model;
        }
        public async Task<TestItems> UpdateAsync(
            [Required(ErrorMessage = "{0}不能为空。")]
            TestItems testItems,
            string title,
            string image,
            string video,
            string audio,
            Status status,
            string config,
            int sort)
        {
            // A null item throws ArgumentNullException before any setter changes state.
            Check.NotNull(testItems, nameof(testItems));
            testItems.SetTitle(title);
            testItems.SetImage(image);
            testItems.SetVideo(video);
            testItems.SetAudio(audio);
            testItems.SetStatus(status);
            testItems.SetSort(sort);
            testItems.SetConfig(config);
            return testItems;
        }
        private async Task SetTestIdAsync(
            [Required(ErrorMessage = "{0}不能为空。")]
        TestItems testItems,
            [Required(ErrorMessage = "{0}不能为空。")]
        Guid testId)
        {
            // An empty id throws ParameterValueErrorException without querying, and an unknown id
            // throws DataNotExistsErrorException.
            if (testId == Guid.Empty)
            {
                throw new ParameterValueErrorException(nameof(testId));
            }
            var test = await _testsRepository.FirstOrDefaultAsync(x => x.Id == testId).ConfigureAwait(false);
            if (test == null)
            {
                throw new DataNotExistsErrorException(nameof(testId));
            }
            // The tenant is inherited from the test, so the item shares its test's tenant.
            testItems.TestId = test.Id;
            testItems.TenantId = test.TenantId;
        }
    }
}
