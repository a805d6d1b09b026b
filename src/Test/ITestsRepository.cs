using System;
using Volo.Abp.Domain.Repositories;
using QuaviNia.XTime.AIStudy.Test.Test;

namespace QuaviNia.XTime.AIStudy.Test
{
    /// <summary>
    /// 测试仓储
    /// </summary>
    public interface ITestsRepository : IRepository<Tests, Guid>
    {
    }
}
