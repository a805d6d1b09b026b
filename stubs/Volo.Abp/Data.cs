// Stand-in for ABP (Volo.Abp.Data): data seed contributors, which the host runs, and the data filter.
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.Data;

public interface IDataSeedContributor
{
    Task SeedAsync(DataSeedContext context);
}

public class DataSeedContext
{
}

public class DataFilter : ISingletonDependency
{
    // 内存仓储不按过滤器筛选数据，关闭过滤器无需做任何事
    public void Disable<TFilter>()
    {
    }
}
