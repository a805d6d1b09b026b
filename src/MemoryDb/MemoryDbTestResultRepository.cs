using System;
using Volo.Abp.Domain.Repositories;
using QuaviNia.XTime.AIStudy.Test;

namespace QuaviNia.XTime.AIStudy.MemoryDb
{
    /// <summary>
    /// 测试结果仓储(内存)
    /// </summary>
    public class MemoryDbTestResultRepository(MemoryDatabase database)
        : MemoryDbRepository<TestResult, Guid>(database), ITestResultRepository
    {
    }
}
