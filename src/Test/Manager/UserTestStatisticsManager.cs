/*
 * Builds the statistics record for a single user test without saving it. CreateAsync constructs
 * the record from the answer results, then SetUserTestIdAsync ties it to an existing user test.
 * That step copies the tenant, channel, date, user and test from the user test. At most one
 * statistics record may exist per user test.
 */
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Domain.Services;
using QuaviNia.XTime.AIStudy.Test.Interface;
using QuaviNia.XTime.Site.Exceptions;

namespace QuaviNia.XTime.AIStudy.Test.Manager;

/// <summary>
///     用户测试统计管理器
/// </summary>
public class UserTestStatisticsManager : DomainService
{
    private readonly IUserTestsRepository _userTestsRepository;
    private readonly IUserTestStatisticsRepository _userTestStatisticsRepository;

    /// <summary>
    ///     构造方法
    /// </summary>
    /// <param name="userTestsRepository"></param>
    /// <param name="userTestStatisticsRepository"></param>
    public UserTestStatisticsManager(IUserTestsRepository userTestsRepository,
        IUserTestStatisticsRepository userTestStatisticsRepository)
    {
        _userTestsRepository = userTestsRepository;
        _userTestStatisticsRepository = userTestStatisticsRepository;
    }

    /// <summary>
    ///     创建
    /// </summary>
    /// <param name="userTestId">用户答题编号</param>
    /// <param name="isRight">是否回答正确</param>
    /// <param name="correctPercent">正确率</param>
    /// <param name="totalRating">总用时</param>
    /// <param name="date">完成日期</param>
    /// <returns>用户答题统计</returns>
    public async Task<UserTestStatistics> CreateAsync(Guid userTestId, bool isRight, double correctPercent,
        double totalRating, int date)
    {
        // Guid.Empty is passed as the first constructor argument, and the real user test id is set
        // afterwards by SetUserTestIdAsync.
        var model = new UserTestStatistics(Guid.Empty, isRight, correctPercent, totalRating, date);
        // This step overwrites Date with the user test's own date, so the date argument of
        // CreateAsync does not survive in the returned record.
        await SetUserTestIdAsync(model, userTestId).ConfigureAwait(false);
        return model;
    }

    #region Function

    /// <summary>
    ///     设置用户测试编号及频道编号
    /// </summary>
    /// <param name="userTestStatistics">用户测试记录</param>
    /// <param name="userTestId">用户测试编号</param>
    /// <returns>用户测试统计</returns>
    /// <exception cref="ParameterValueErrorException"></exception>
    /// <exception cref="DataNotExistsErrorException"></exception>
    private async Task SetUserTestIdAsync([Required(ErrorMessage = "{0}不能为空。")] UserTestStatistics userTestStatistics,
        [Required(ErrorMessage = "{0}不能为空。")] Guid userTestId)
    {
        // Guid.Empty is rejected explicitly here, before any repository query runs.
        if (userTestId == Guid.Empty)
            throw new ParameterValueErrorException(nameof(userTestId));

        // The user test is looked up first, so an unknown id reports not-exists even though the
        // duplicate check would also find nothing.
        var userTest = await _userTestsRepository.FirstOrDefaultAsync(x => x.Id == userTestId).ConfigureAwait(false);
        if (userTest == null)
            throw new DataNotExistsErrorException(nameof(userTestId));
        // Only one statistics record is allowed for each user test, and a second one raises
        // DataAlreadyExistsErrorException.
        var existing = await _userTestStatisticsRepository.FirstOrDefaultAsync(x => x.UserTestId == userTestId)
            .ConfigureAwait(false);
        if (existing != null)
            throw new DataAlreadyExistsErrorException(nameof(userTestId));
        // All fields are copied only after every check has passed. The tenant, channel, date, user
        // and test always come from the user test, not from the caller.
        userTestStatistics.UserTestId = userTestId;
        userTestStatistics.TenantId = userTest.TenantId;
        userTestStatistics.ChannelId = userTest.ChannelId;
        userTestStatistics.Date = userTest.Date;
        userTestStatistics.UserId = userTest.UserId;
        userTestStatistics.TestId = userTest.TestId;
    }

    #endregion
}
