using System;
using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.AIStudy.Test.Interface
{
    /// <summary>
    /// 用户测试统计仓储
    /// </summary>
    public interface IUserTestStatisticsRepository : IRepository<UserTestStatistics>
    {
    }
}
