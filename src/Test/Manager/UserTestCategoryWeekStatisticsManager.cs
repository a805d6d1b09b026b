/*
 * Builds per-user, per-category weekly statistics records without saving them. CreateAsync
 * constructs a record with a generated id, Guid.Empty for two id arguments and three zeros, then
 * hands it to SetCategoryId. SetCategoryId rejects a duplicate user, category and week combination
 * and rejects an unknown category. It then writes the ids, the date range, the week number and the
 * category's channel id. Callers persist the returned record themselves.
 */
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Domain.Services;
using QuaviNia.XTime.AIStudy.Enum;
using QuaviNia.XTime.Site.Exceptions;
using QuaviNia.XTime.Site.Site;

namespace QuaviNia.XTime.AIStudy.Test.Manager;

/// <summary>
///     用户专项周统计 管理类
/// </summary>
public class UserTestCategoryWeekStatisticsManager : DomainService
{
    private readonly IUserTestCategoryWeekStatisticsRepository _userTestCategoryWeekStatisticsRepository;
    private readonly ICategoriesRepository _categoriesRepository;

    /// <summary>
    ///     构造函数
    /// </summary>
    /// <param name="userTestCategoryWeekStatisticsRepository">用户专项周统计仓储</param>
    /// <param name="categoriesRepository">专项分类仓储</param>
    public UserTestCategoryWeekStatisticsManager(
        IUserTestCategoryWeekStatisticsRepository userTestCategoryWeekStatisticsRepository,
        ICategoriesRepository categoriesRepository)
    {
        _userTestCategoryWeekStatisticsRepository = userTestCategoryWeekStatisticsRepository;
        _categoriesRepository = categoriesRepository;
    }

    /// <summary>
    ///     开始作答
    /// </summary>
    /// <param name="userId">用户编号</param>
    /// <param name="categoryId">分类编号</param>
    /// <param name="totalRating">总积分</param>
    /// <param name="level">水平级别</param>
    /// <param name="startDate">开始日期</param>
    /// <param name="endDate">结束日期</param>
    /// <param name="week">周数</param>
    /// <returns></returns>
    /// <exception cref="DataAlreadyExistsErrorException"></exception>
    /// <exception cref="DataNotExistsErrorException"></exception>
    public async Task<UserTestCategoryWeekStatistics> CreateAsync(Guid userId, Guid categoryId, double totalRating,
        ProficiencyLevel level, int startDate, int endDate, int week)
    {
        // The Guid.Empty and zero arguments are only interim values. SetCategoryId overwrites
        // UserId, CategoryId, StartDate, EndDate, Week and ChannelId.
        var model = new UserTestCategoryWeekStatistics (GuidGenerator.Create(), Guid.Empty, Guid.Empty, totalRating,
            level, 0,0,0);
        // 频道编号
        await SetCategoryId(model, userId, categoryId, startDate, endDate, week).ConfigureAwait(false);
        // The returned record has not been inserted into any repository.
        return model;
    }

    /// <summary>
    /// 设置类型
    /// </summary>
    /// <param name="model">统计信息</param>
    /// <param name="userId">用户编号</param>
    /// <param name="categoryId">分类编号</param>
    /// <param name="startDate">开始日期</param>
    /// <param name="endDate">结束日期</param>
    /// <param name="week">周数</param>
    /// <exception cref="DataAlreadyExistsErrorException"></exception>
    /// <exception cref="DataNotExistsErrorException"></exception>
    public async Task SetCategoryId(UserTestCategoryWeekStatistics model, Guid userId, Guid categoryId,
        int startDate, int endDate,int week)
    {
        // The duplicate check uses the user, category and week number only. The start and end
        // dates play no part, so two calls with the same week but different date ranges still
        // collide and the second one throws.
        var existing = await _userTestCategoryWeekStatisticsRepository.FirstOrDefaultAsync(x =>
            x.UserId == userId && x.CategoryId == categoryId && x.Week == week).ConfigureAwait(false);
        if (existing != null)
            throw new DataAlreadyExistsErrorException(nameof(categoryId));
        // The category lookup comes after the duplicate check. When both conditions fail, the
        // duplicate error is the one reported.
        var category = await _categoriesRepository.FirstOrDefaultAsync(x => x.Id == categoryId).ConfigureAwait(false);
        if (category == null)
            throw new DataNotExistsErrorException(nameof(category));
        // Fields are written only after both checks pass. startDate, endDate and week are stored
        // as given and are not checked against one another.
        model.UserId = userId;
        model.CategoryId = categoryId;
        model.StartDate = startDate;
        model.EndDate = endDate;
        model.ChannelId = category.ChannelId;
        model.Week=week;
    }
}
