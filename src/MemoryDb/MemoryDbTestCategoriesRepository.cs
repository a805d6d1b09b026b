using System;
using Volo.Abp.Domain.Repositories;
using QuaviNia.XTime.AIStudy.Test;

namespace QuaviNia.XTime.AIStudy.MemoryDb
{
    /// <summary>
    /// 测试分类仓储(内存)
    /// </summary>
    public class MemoryDbTestCategoriesRepository(MemoryDatabase database)
        : MemoryDbRepository<TestCategories>(database), ITestCategoriesRepository
    {
    }
}
