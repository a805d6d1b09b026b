// Stand-in for ABP (Volo.Abp.DependencyInjection): the markers AbpApplicationFactory registers by.
namespace Volo.Abp.DependencyInjection;

public interface ITransientDependency
{
}

public interface ISingletonDependency
{
}
