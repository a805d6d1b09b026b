// Stand-in for the maker's XTime Site and Module domain modules: the module AIStudyDomainModule depends on,
// so that the replacements in this folder are registered.
using Volo.Abp.Modularity;

namespace QuaviNia.XTime;

public class XTimeDomainModule : AbpModule
{
}
