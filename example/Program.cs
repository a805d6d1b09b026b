/*
 * Starts the AI study domain module and prints the features that every registered definition
 * provider defines. It then runs all data seed contributors twice and lists the stored modules.
 * Last, it stores a channel and a test show that TestShowsManager creates for that channel, and
 * prints the show with the channel and site ids it took. The channel is inserted first because the
 * show is built from its id.
 */
using Microsoft.Extensions.DependencyInjection;
using QuaviNia.XTime.AIStudy;
using QuaviNia.XTime.AIStudy.Test;
using QuaviNia.XTime.AIStudy.Test.Manager;
using QuaviNia.XTime.Enum;
using QuaviNia.XTime.Module.Module;
using QuaviNia.XTime.Site.Site;
using Volo.Abp;
using Volo.Abp.Data;
using Volo.Abp.Features;

// 宿主的部分：创建应用，交给模块注册的类去做各自的工作
var application = AbpApplicationFactory.Create<AIStudyDomainModule>();
// Initialize builds the service provider; ServiceProvider stays null until it has run.
application.Initialize();
var services = application.ServiceProvider;

var featureContext = new FeatureDefinitionContext();
foreach (var provider in services.GetServices<IFeatureDefinitionProvider>())
    provider.Define(featureContext);
foreach (var (groupName, group) in featureContext.Groups)
foreach (var feature in group.Features)
    Console.WriteLine($"feature: {groupName}/{feature.Name} = {feature.DefaultValue}, visible to clients: {feature.IsVisibleToClients}");

// Seeding runs twice so the module list printed below shows whether a second run adds a duplicate
// row.
for (var i = 0; i < 2; i++)
    foreach (var contributor in services.GetServices<IDataSeedContributor>())
        await contributor.SeedAsync(new DataSeedContext());
foreach (var module in await services.GetRequiredService<IModulesRepository>().GetListAsync(x => true))
    Console.WriteLine($"module: {module.Code} {module.Name} {module.Config}");

var channel = await services.GetRequiredService<IChannelsRepository>()
    .InsertAsync(new Channels(Guid.NewGuid(), Guid.NewGuid(), null));
var testShow = await services.GetRequiredService<TestShowsManager>()
    .CreateAsync(channel.Id, "英语听力", "english", "每日练习", "", "", "{}", Status.Normal, 1);
await services.GetRequiredService<ITestShowsRepository>().InsertAsync(testShow);
Console.WriteLine($"test show: {testShow.Title} ({testShow.Code}) channel {testShow.ChannelId} site {testShow.SiteId}");
