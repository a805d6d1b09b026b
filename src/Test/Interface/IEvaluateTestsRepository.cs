using System;
using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.AIStudy.Test.Interface
{
    /// <summary>
    /// 测评测试仓储
    /// </summary>
    public interface IEvaluateTestsRepository : IRepository<EvaluateTests>
    {
    }
}
