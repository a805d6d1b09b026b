// Stand-in for ABP (Volo.Abp.MultiTenancy): the tenant of an entity and the current tenant, which the host sets with Change.
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.MultiTenancy;

public interface IMultiTenant
{
    Guid? TenantId { get; }
}

public interface ICurrentTenant
{
    Guid? Id { get; }

    /// <summary>
    /// ABP's Change also takes an optional tenant name.
    /// </summary>
    IDisposable Change(Guid? id);
}

public class CurrentTenant : ICurrentTenant, ISingletonDependency
{
    private readonly AsyncLocal<Guid?> _id = new();

    public Guid? Id => _id.Value;

    public IDisposable Change(Guid? id)
    {
        var parentId = _id.Value;
        _id.Value = id;
        return new TenantScope(() => _id.Value = parentId);
    }

    private sealed class TenantScope(Action restore) : IDisposable
    {
        public void Dispose() => restore();
    }
}
