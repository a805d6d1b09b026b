// Stand-in for ABP (Volo.Abp.Guids): the id generator of the domain services.
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.Guids;

public interface IGuidGenerator
{
    Guid Create();
}

public class SimpleGuidGenerator : IGuidGenerator, ISingletonDependency
{
    /// <summary>
    /// Ids are random here. ABP's default generator gives sequential ids.
    /// </summary>
    public Guid Create() => Guid.NewGuid();
}
