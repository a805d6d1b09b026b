using System;
using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.AIStudy.Test.Interface
{
    /// <summary>
    /// 用户专项统计仓储
    /// </summary>
    public interface IUserTestCategoryStatisticsRepository : IRepository<UserTestCategoryStatistics, Guid>
    {
    }
}
