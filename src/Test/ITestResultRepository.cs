using System;
using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.AIStudy.Test
{
    /// <summary>
    /// 测试结果仓储
    /// </summary>
    public interface ITestResultRepository : IRepository<TestResult, Guid>
    {
    }
}
