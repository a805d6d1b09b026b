using System;
using Volo.Abp.Domain.Repositories;
using QuaviNia.XTime.AIStudy.Test;

namespace QuaviNia.XTime.AIStudy.MemoryDb
{
    /// <summary>
    /// 用户专项周统计仓储(内存)
    /// </summary>
    public class MemoryDbUserTestCategoryWeekStatisticsRepository(MemoryDatabase database)
        : MemoryDbRepository<UserTestCategoryWeekStatistics, Guid>(database), IUserTestCategoryWeekStatisticsRepository
    {
    }
}
