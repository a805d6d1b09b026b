// Replacement for the maker's QuaviNia.XTime.Module: the module list, its in-memory repository and manager,
// the module config and the module enums.
using QuaviNia.XTime.Module.Enum.Module.Modules;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Domain.Services;

namespace QuaviNia.XTime.Module.Module
{
    public class Modules(Guid id, string name, string code, string config) : Entity<Guid>(id)
    {
        public string Name { get; } = name;

        public string Code { get; } = code;

        public string Config { get; } = config;
    }

    public interface IModulesRepository : IRepository<Modules, Guid>
    {
    }

    public class MemoryDbModulesRepository(MemoryDatabase database) : MemoryDbRepository<Modules, Guid>(database), IModulesRepository
    {
    }
}

namespace QuaviNia.XTime.Module.Module.Manager
{
    public class ModulesManager(IModulesRepository modulesRepository) : DomainService
    {
        /// <summary>
        /// 创建模块并保存
        /// </summary>
        public async Task<Modules> CreateAsync(string name, string code, string title, string description, string email,
            string contact, string phone, string icon, string config, string url, ModuleStatus status, ModuleType type, int sort)
        {
            var module = new Modules(GuidGenerator.Create(), name, code, config);
            return await modulesRepository.InsertAsync(module).ConfigureAwait(false);
        }
    }
}

namespace QuaviNia.XTime.Module.Dtos
{
    public class ModuleConfig
    {
        public List<ModuleConfigNavigation> ClientNavigations { get; set; }
    }

    public class ModuleConfigNavigation
    {
    }
}

namespace QuaviNia.XTime.Module.Enum.Module.Modules
{
    public enum ModuleStatus
    {
        Normal
    }

    public enum ModuleType
    {
        XTime
    }
}
