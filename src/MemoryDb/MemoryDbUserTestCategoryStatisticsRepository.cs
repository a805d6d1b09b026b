using System;
using Volo.Abp.Domain.Repositories;
using QuaviNia.XTime.AIStudy.Test;
using QuaviNia.XTime.AIStudy.Test.Interface;

namespace QuaviNia.XTime.AIStudy.MemoryDb
{
    /// <summary>
    /// 用户专项统计仓储(内存)
    /// </summary>
    public class MemoryDbUserTestCategoryStatisticsRepository(MemoryDatabase database)
        : MemoryDbRepository<UserTestCategoryStatistics, Guid>(database), IUserTestCategoryStatisticsRepository
    {
    }
}
