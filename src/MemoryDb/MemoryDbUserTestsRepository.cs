using System;
using Volo.Abp.Domain.Repositories;
using QuaviNia.XTime.AIStudy.Test;

namespace QuaviNia.XTime.AIStudy.MemoryDb
{
    /// <summary>
    /// 用户测试仓储(内存)
    /// </summary>
    public class MemoryDbUserTestsRepository(MemoryDatabase database)
        : MemoryDbRepository<UserTests, Guid>(database), IUserTestsRepository
    {
    }
}
