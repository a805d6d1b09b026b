using System;
using Volo.Abp.Domain.Repositories;
using QuaviNia.XTime.AIStudy.Test;
using QuaviNia.XTime.AIStudy.Test.Shared;

namespace QuaviNia.XTime.AIStudy.MemoryDb
{
    /// <summary>
    /// 测试展示仓储(内存)
    /// </summary>
    public class MemoryDbTestShowsRepository(MemoryDatabase database)
        : MemoryDbRepository<TestShows, Guid>(database), ITestShowsRepository
    {
    }
}
