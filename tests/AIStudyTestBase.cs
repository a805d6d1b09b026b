/*
 * Gives each test its own application, started from AIStudyDomainModule with its own service
 * provider, plus helpers that build entities and store them through the repositories. A stored
 * test needs a channel and a test show, so StoreTestAsync creates and stores both before the test
 * itself. StoreUserTestAsync builds on it by adding a user test for a fresh test.
 */
using Microsoft.Extensions.DependencyInjection;
using QuaviNia.XTime.AIStudy.Enum;
using QuaviNia.XTime.AIStudy.Test;
using QuaviNia.XTime.AIStudy.Test.Manager;
using QuaviNia.XTime.AIStudy.Test.Test;
using QuaviNia.XTime.Enum;
using QuaviNia.XTime.Site.Site;
using Volo.Abp;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.AIStudy.DomainTests;

/// <summary>
/// 每个测试一个新应用：从 AIStudyDomainModule 启动，数据经仓储保存
/// </summary>
public abstract class AIStudyTestBase
{
    private readonly IServiceProvider _services;

    protected AIStudyTestBase()
    {
        var application = AbpApplicationFactory.Create<AIStudyDomainModule>();
        application.Initialize();
        _services = application.ServiceProvider;
    }

    protected T Get<T>() => _services.GetRequiredService<T>();

    protected Task<T> StoreAsync<T>(T entity) where T : Entity => Get<IRepository<T>>().InsertAsync(entity);

    /// <summary>
    /// The site and tenant ids are random, so tests can check that an entity copied them from its
    /// channel rather than getting them from anywhere else.
    /// </summary>
    protected Task<Channels> StoreChannelAsync() => StoreAsync(new Channels(Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid()));

    protected Task<Categories> StoreCategoryAsync(Guid channelId, Guid? parentId = null) =>
        StoreAsync(new Categories(Guid.NewGuid(), channelId, parentId, Guid.NewGuid()));

    protected async Task<Tests> StoreTestAsync(Channels channel = null, string code = null)
    {
        channel ??= await StoreChannelAsync();
        // Each show code gets a new GUID so repeated calls do not clash on the code; the test code
        // does the same unless a code is passed in.
        var testShow = await Get<TestShowsManager>().CreateAsync(channel.Id, "展示", "show-" + Guid.NewGuid(), "", "", "", "", Status.Normal, 0);
        await StoreAsync(testShow);
        var test = await Get<TestsManager>().CreateAsync(channel.Id, "测试", code ?? "test-" + Guid.NewGuid(), "", "", "", "",
            CompleteType.Normal, QuestionShowType.Order, ItemShowType.Order, testShow.Id, "", Status.Normal, 1, TestType.Normal, 0);
        return await StoreAsync(test);
    }

    protected async Task<UserTests> StoreUserTestAsync(Guid userId, int date = 20261211)
    {
        var test = await StoreTestAsync();
        return await StoreAsync(await Get<UserTestsManager>().CreateAsync(userId, test.Id, date, UserTestType.Normal, false));
    }
}
