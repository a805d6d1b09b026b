using QuaviNia.XTime;
using Volo.Abp.Domain;
using Volo.Abp.Modularity;

namespace QuaviNia.XTime.AIStudy;

/// <summary>
/// AI学习模块 领域层
/// </summary>
[DependsOn(
    typeof(AbpDddDomainModule),
    typeof(XTimeDomainModule)
)]
public class AIStudyDomainModule : AbpModule
{
}
