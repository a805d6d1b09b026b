using System;
using Volo.Abp.Domain.Repositories;
using QuaviNia.XTime.AIStudy.Test;
using QuaviNia.XTime.AIStudy.Test.Test;

namespace QuaviNia.XTime.AIStudy.MemoryDb
{
    /// <summary>
    /// 测试仓储(内存)
    /// </summary>
    public class MemoryDbTestsRepository(MemoryDatabase database)
        : MemoryDbRepository<Tests, Guid>(database), ITestsRepository
    {
    }
}
