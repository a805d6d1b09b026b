using System;
using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.AIStudy.Test
{
    /// <summary>
    /// 用户专项周统计仓储
    /// </summary>
    public interface IUserTestCategoryWeekStatisticsRepository : IRepository<UserTestCategoryWeekStatistics, Guid>
    {
    }
}
