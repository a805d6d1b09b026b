/*
 * Creates and updates users' answer records without saving them. CreateAsync builds a record with
 * a generated id and the given user, and SetTestIdAsync then links it to an existing test. That
 * step copies the test's site and channel ids. UpdateAsync only changes the tested flag on a
 * record the caller already holds.
 */
using System.ComponentModel.DataAnnotations;
using Volo.Abp;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Domain.Services;
using QuaviNia.XTime.AIStudy.Enum;
using QuaviNia.XTime.Site.Exceptions;

namespace QuaviNia.XTime.AIStudy.Test.Manager;

/// <summary>
///     用户答题记录管理器
/// </summary>
public class UserTestsManager : DomainService
{
    private readonly ITestsRepository _testRepository;

    /// <summary>
    ///     构造方法
    /// </summary>
    /// <param name="testsRepository"></param>
    public UserTestsManager(ITestsRepository testsRepository)
    {
        _testRepository = testsRepository;
    }

    /// <summary>
    ///     创建
    /// </summary>
    /// <param name="userId">用户编号</param>
    /// <param name="testId">测试编号</param>
    /// <param name="date">日期</param>
    /// <param name="type">测试类型</param>
    /// <param name="isTested">是否已测试</param>
    /// <returns>答题记录</returns>
    public async Task<UserTests> CreateAsync(Guid userId, Guid testId, int date, UserTestType type, bool isTested)
    {
        // Guid.Empty stands in the test id position until SetTestIdAsync assigns the real test id,
        // SiteId and ChannelId.
        var model = new UserTests(GuidGenerator.Create(), userId, Guid.Empty, date, type, isTested);
        // Only the test's existence is checked, so nothing here prevents several records for the
        // same user, test and date.
        await SetTestIdAsync(model, testId).ConfigureAwait(false);
        return model;
    }

    /// <summary>
    ///     修改用户测试信息
    /// </summary>
    /// <param name="userTests">用户测试信息</param>
    /// <param name="isTested">是否已经测试</param>
    /// <returns>用户测试记录</returns>
    public async Task<UserTests> UpdateAsync([Required(ErrorMessage = "{0}不能为空。")] UserTests userTests,
        bool isTested)
    {
        // A null record raises an ArgumentNullException before the flag is touched.
        Check.NotNull(userTests, nameof(userTests));

        // The flag is changed through SetIsTested on the entity. The method performs no awaits and
        // does not save the change.
        userTests.SetIsTested(isTested);
        return userTests;
    }

    #region Function

    /// <summary>
    ///     设置测试编号及频道编号
    /// </summary>
    /// <param name="userTests">用户测试记录</param>
    /// <param name="testId">测试编号</param>
    /// <returns>用户测试信息</returns>
    /// <exception cref="ParameterValueErrorException"></exception>
    /// <exception cref="DataNotExistsErrorException"></exception>
    private async Task SetTestIdAsync([Required(ErrorMessage = "{0}不能为空。")] UserTests userTests,
        [Required(ErrorMessage = "{0}不能为空。")] Guid testId)
    {
        // Guid.Empty is rejected explicitly here, before the test is queried.
        if (testId == Guid.Empty)
            throw new ParameterValueErrorException(nameof(testId));

        var test = await _testRepository.FirstOrDefaultAsync(x => x.Id == testId).ConfigureAwait(false);
        if (test == null)
            throw new DataNotExistsErrorException(nameof(testId));

        // These fields are assigned only after the test is found, so a failure leaves the record's
        // test, site and channel ids as they were.
        userTests.TestId = testId;
        userTests.SiteId = test.SiteId;
        userTests.ChannelId = test.ChannelId;
    }

    #endregion
}
