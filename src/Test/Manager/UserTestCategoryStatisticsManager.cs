/*
 * Builds per-user, per-category statistics records for a given date but does not save them.
 * CreateAsync constructs a record with a generated id and Guid.Empty for two id arguments.
 * SetCategoryId then enforces one record per user, category and date, and copies the channel id
 * from the category. Both checks run before any field is written, so a failed call leaves the
 * model untouched.
 */
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Domain.Services;
using QuaviNia.XTime.AIStudy.Enum;
using QuaviNia.XTime.AIStudy.Test.Interface;
using QuaviNia.XTime.Site.Exceptions;
using QuaviNia.XTime.Site.Site;

namespace QuaviNia.XTime.AIStudy.Test.Manager;

/// <summary>
///     用户专项统计 管理类
/// </summary>
public class UserTestCategoryStatisticsManager : DomainService
{
    private readonly IUserTestCategoryStatisticsRepository _userTestCategoryStatisticsRepository;
    private readonly ICategoriesRepository _categoriesRepository;

    /// <summary>
    ///     构造函数
    /// </summary>
    /// <param name="userTestCategoryStatisticsRepository">用户专项统计仓储</param>
    /// <param name="categoriesRepository">专项分类仓储</param>
    public UserTestCategoryStatisticsManager(IUserTestCategoryStatisticsRepository userTestCategoryStatisticsRepository,
        ICategoriesRepository categoriesRepository)
    {
        _userTestCategoryStatisticsRepository = userTestCategoryStatisticsRepository;
        _categoriesRepository = categoriesRepository;
    }

    /// <summary>
    ///     开始作答
    /// </summary>
    /// <param name="userId">用户编号</param>
    /// <param name="categoryId">分类编号</param>
    /// <param name="totalRating">总积分</param>
    /// <param name="level">水平级别</param>
    /// <param name="date">测试日期</param>
    /// <returns></returns>
    /// <exception cref="DataAlreadyExistsErrorException"></exception>
    /// <exception cref="DataNotExistsErrorException"></exception>
    public async Task<UserTestCategoryStatistics> CreateAsync(Guid userId, Guid categoryId, double totalRating,
        ProficiencyLevel level, int date)
    {
        // The Guid.Empty arguments are only interim values. SetCategoryId assigns UserId,
        // CategoryId, Date and ChannelId right after construction.
        var model = new UserTestCategoryStatistics (GuidGenerator.Create(), Guid.Empty, Guid.Empty, totalRating,
            level, 0);
        // 频道编号
        await SetCategoryId(model, userId, categoryId, date).ConfigureAwait(false);
        // The record is returned unsaved, and the caller must insert it.
        return model;
    }

    /// <summary>
    /// 设置类型
    /// </summary>
    /// <param name="model">统计信息</param>
    /// <param name="userId">用户编号</param>
    /// <param name="categoryId">分类编号</param>
    /// <param name="date">日期</param>
    /// <exception cref="DataAlreadyExistsErrorException"></exception>
    /// <exception cref="DataNotExistsErrorException"></exception>
    public async Task SetCategoryId(UserTestCategoryStatistics model, Guid userId, Guid categoryId, int date)
    {
        // Uniqueness covers the user, category and date together. For example, a second call for
        // the same user and category on date 20240101 throws, while the same pair on 20240102
        // passes.
        var existing = await _userTestCategoryStatisticsRepository.FirstOrDefaultAsync(x =>
            x.UserId == userId && x.CategoryId == categoryId && x.Date == date).ConfigureAwait(false);
        if (existing != null)
            throw new DataAlreadyExistsErrorException(nameof(categoryId));
        // The category has to exist because its ChannelId is copied onto the record. A missing
        // category raises DataNotExistsErrorException.
        var category = await _categoriesRepository.FirstOrDefaultAsync(x => x.Id == categoryId).ConfigureAwait(false);
        if (category == null)
            throw new DataNotExistsErrorException(nameof(category));
        // These assignments run only after both checks pass, so an exception never leaves the
        // model partly filled.
        model.UserId = userId;
        model.CategoryId = categoryId;
        model.Date = date;
        model.ChannelId = category.ChannelId;
    }
}
