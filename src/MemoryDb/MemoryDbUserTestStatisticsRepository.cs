using System;
using Volo.Abp.Domain.Repositories;
using QuaviNia.XTime.AIStudy.Test;
using QuaviNia.XTime.AIStudy.Test.Interface;

namespace QuaviNia.XTime.AIStudy.MemoryDb
{
    /// <summary>
    /// 用户测试统计仓储(内存)
    /// </summary>
    public class MemoryDbUserTestStatisticsRepository(MemoryDatabase database)
        : MemoryDbRepository<UserTestStatistics>(database), IUserTestStatisticsRepository
    {
    }
}
