/*
 * Seeds a single module record for this module the first time seeding runs, and does nothing on
 * later runs. Tenant filtering is switched off so that the lookup by code sees records of every
 * tenant. ModulesManager then creates the record with fixed contact details and a serialized
 * configuration whose navigation list is empty.
 */
using QuaviNia.XTime.Helper;
using QuaviNia.XTime.Module.Module;
using QuaviNia.XTime.Module.Module.Manager;
using QuaviNia.XTime.Module.Dtos;
using QuaviNia.XTime.Module.Enum.Module.Modules;
using Volo.Abp.Data;
using Volo.Abp.DependencyInjection;
using Volo.Abp.MultiTenancy;
namespace QuaviNia.XTime.AIStudy.Settings;

/// <summary>
/// 模块列表 数据生成
/// </summary>
public class ModulesDataSeedContributor : IDataSeedContributor, ITransientDependency
{
    private readonly ModulesManager _modulesManager;
    private readonly DataFilter _dataFilter;
    private readonly IModulesRepository _modulesRepository;

    public ModulesDataSeedContributor(ModulesManager modulesManager, DataFilter dataFilter,
        IModulesRepository modulesRepository)
    {
        _modulesManager = modulesManager;
        _dataFilter = dataFilter;
        _modulesRepository = modulesRepository;
    }

    /// <summary>
    /// 生成数据
    /// </summary>
    /// <param name="context"></param>
    public async Task SeedAsync(DataSeedContext context)
    {
        // Without this, the code lookup below would only match records of the current tenant, and
        // a record owned by another tenant or the host could be seeded twice.
        _dataFilter.Disable<IMultiTenant>();
        var module = await _modulesRepository.GetListAsync(x => x.Code == "XTime.AIStudy").ConfigureAwait(false);
        // If any record already has this code, the method returns at once, so running the seed
        // again is harmless.
        if (module.Any())
            return;
        var moduleConfig = new ModuleConfig();
        // The navigation list is assigned explicitly so that the serialized configuration contains
        // an empty list.
        moduleConfig.ClientNavigations = new List<ModuleConfigNavigation>();
        // Arguments are passed by position, so their meaning depends on the parameter order of
        // ModulesManager.CreateAsync.
        await _modulesManager.CreateAsync("AI学习模块", "XTime.AIStudy", "AI学习模块", "AI学习模块", "admin@admin.com", "admin",
            "13888888888",
            string.Empty, JsonHelper.SerializeObject(moduleConfig), string.Empty, ModuleStatus.Normal, ModuleType.XTime,
            10000).ConfigureAwait(false);
    }
}
