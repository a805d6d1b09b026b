using System;
using Volo.Abp.Domain.Repositories;
using QuaviNia.XTime.AIStudy.Test;
using QuaviNia.XTime.AIStudy.Test.Interface;

namespace QuaviNia.XTime.AIStudy.MemoryDb
{
    /// <summary>
    /// 测评测试仓储(内存)
    /// </summary>
    public class MemoryDbEvaluateTestsRepository(MemoryDatabase database)
        : MemoryDbRepository<EvaluateTests>(database), IEvaluateTestsRepository
    {
    }
}
