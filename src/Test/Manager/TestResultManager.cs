/*
 * Creates the TestResult for a user's test record. CreateAsync builds the result with a new id and
 * empty link ids. SetUserTestIdAsync then loads the UserTests record, checks that it belongs to
 * the given user and has no stored result yet, and copies tenant, user, test, user-test, channel
 * and site from it. The entity is returned unsaved.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Domain.Services;
using QuaviNia.XTime.AIStudy.Exceptions;
using QuaviNia.XTime.AIStudy.Test;
using QuaviNia.XTime.Site.Exceptions;

namespace QuaviNia.XTime.AIStudy.Test.Manager
{
    public class TestResultManager : DomainService
    {
        private readonly IUserTestsRepository _userTestsRepository;
        private readonly ITestResultRepository _testResultRepository;
        public TestResultManager(
            IUserTestsRepository userTestsRepository,
            ITestResultRepository testResultRepository)
        {
            _userTestsRepository = userTestsRepository;
            _testResultRepository = testResultRepository;
        }
        public async Task<TestResult> CreateAsync(
            Guid userTestId,
            Guid userId,
            string result)
        {
            var model = new TestResult(
                GuidGenerator.Create(),
                Guid.Empty,
                Guid.Empty,
                result);
            await SetUserTestIdAsync(model, userId, userTestId).ConfigureAwait(false);
            return model;
        }
        private async Task SetUserTestIdAsync(
            [Required(ErrorMessage = "{0}不能为空。")]
        TestResult testResult,
            [Required(ErrorMessage = "{0}不能为空。")]
        Guid userId,
            [Required(ErrorMessage = "{0}不能为空。")]
        Guid userTestId)
        {
            // Checks run in this order: empty id, missing user test, wrong owner, existing result.
            // The first failure throws its own exception, and the later queries do not run.
            if (userTestId == Guid.Empty)
            {
                throw new ParameterValueErrorException(nameof(userTestId));
            }
            var userTest = await _userTestsRepository.FirstOrDefaultAsync(x => x.Id == userTestId).ConfigureAwait(false);
            if (userTest == null)
            {
                throw new DataNotExistsErrorException(nameof(userTestId));
            }
            // userId is used only for this ownership check. The result's UserId is copied from the
            // stored record below.
            if (userTest.UserId != userId)
            {
                throw new UserTestNotBelongTheUserErrorException();
            }
            // A second CreateAsync for a user test that already has a stored result throws
            // DataAlreadyExistsErrorException.
            var exist = await _testResultRepository.FirstOrDefaultAsync(x => x.UserTestId == userTestId).ConfigureAwait(false);
            if (exist != null)
            {
                throw new DataAlreadyExistsErrorException(nameof(userTestId));
            }
            testResult.TenantId = userTest.TenantId;
            testResult.UserId = userTest.UserId;
            testResult.TestId = userTest.TestId;
            testResult.UserTestId = userTest.Id;
            testResult.ChannelId = userTest.ChannelId;
            testResult.SiteId = userTest.SiteId;
        }
    }
}
