// Stand-in for ABP (Volo.Abp.Uow): the in-memory store has no transactions, so the unit of work only has to be there.
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.Uow;

public interface IUnitOfWorkManager
{
}

public class UnitOfWorkManager : IUnitOfWorkManager, ISingletonDependency
{
}

/// <summary>
/// Nothing reads this attribute here. ABP wraps marked methods in a unit of work.
/// </summary>
[AttributeUsage(AttributeTargets.Method | AttributeTargets.Class)]
public class UnitOfWorkAttribute : Attribute
{
}
