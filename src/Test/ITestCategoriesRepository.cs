using System;
using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.AIStudy.Test
{
    /// <summary>
    /// 测试分类仓储
    /// </summary>
    public interface ITestCategoriesRepository : IRepository<TestCategories>
    {
    }
}
