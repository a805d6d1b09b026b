using System;
using Volo.Abp.Domain.Repositories;
using QuaviNia.XTime.AIStudy.Test.Shared;

namespace QuaviNia.XTime.AIStudy.Test
{
    /// <summary>
    /// 测试展示仓储
    /// </summary>
    public interface ITestShowsRepository : IRepository<TestShows, Guid>
    {
    }
}
