/*
 * Checks the managers that create and update test content: test shows, tests, questions, test
 * items, test categories, category levels, evaluate tests and store tests. Several cases create an
 * entity, update it and compare fields as tuples, including the channel, site and tenant ids taken
 * from its parent. Other cases check the rejections: ArgumentException for duplicate codes,
 * ParameterValueErrorException for an empty parent id and DataNotExistsErrorException for an
 * unknown one.
 */
using QuaviNia.XTime.AIStudy.Enum;
using QuaviNia.XTime.AIStudy.Test;
using QuaviNia.XTime.AIStudy.Test.Manager;
using QuaviNia.XTime.AIStudy.Test.Shared;
using QuaviNia.XTime.Enum;
using QuaviNia.XTime.Site.Exceptions;
using Volo.Abp.MultiTenancy;

namespace QuaviNia.XTime.AIStudy.DomainTests;

public class AuthoringJobsTests : AIStudyTestBase
{
    /// <summary>
    /// Creates the show without storing it; callers wrap the call in StoreAsync when a later
    /// uniqueness check must see the show.
    /// </summary>
    private Task<TestShows> CreateTestShowAsync(Guid channelId, string code) =>
        Get<TestShowsManager>().CreateAsync(channelId, "标题", code, "副标题", "thumb", "简介", "{}", Status.Normal, 1);

    [Fact]
    public async Task Test_show_takes_the_channel_and_updates()
    {
        var channel = await StoreChannelAsync();

        var testShow = await StoreAsync(await CreateTestShowAsync(channel.Id, "Listen"));
        // UpdateAsync changes the show in place, and the asserts read the same object. The code
        // changes only in case, from Listen to listen, and this is expected to pass, so the show's
        // own code does not count as a clash.
        await Get<TestShowsManager>().UpdateAsync(testShow, "新标题", "listen", "新副标题", "t2", "s2", "{\"a\":1}", Status.Normal, 5);

        // The channel has random site and tenant ids, so equal tuples show that all three were
        // copied from the channel.
        Assert.Equal((channel.Id, channel.SiteId, channel.TenantId), (testShow.ChannelId, testShow.SiteId, testShow.TenantId));
        Assert.Equal(("新标题", "listen", "新副标题", "t2", "s2", "{\"a\":1}", 5),
            (testShow.Title, testShow.Code, testShow.SubTitle, testShow.Thumb, testShow.Synopsis, testShow.Config, testShow.Sort));
    }

    [Fact]
    public async Task Test_show_code_is_unique_per_channel_and_the_channel_must_exist()
    {
        var channel = await StoreChannelAsync();
        var stored = await StoreAsync(await CreateTestShowAsync(channel.Id, "listen"));
        var other = await StoreAsync(await CreateTestShowAsync(channel.Id, "speak"));

        // Codes compare without regard to case: LISTEN clashes with the stored listen in the same
        // channel.
        await Assert.ThrowsAsync<ArgumentException>(() => CreateTestShowAsync(channel.Id, "LISTEN"));
        // Changing another show's code to a taken one is rejected just as creating one is.
        await Assert.ThrowsAsync<ArgumentException>(() =>
            Get<TestShowsManager>().UpdateAsync(other, "", "Listen", "", "", "", "", Status.Normal, 0));
        // The same code is accepted in a fresh channel, so show codes only have to be unique
        // within a channel.
        Assert.Equal("listen", (await CreateTestShowAsync((await StoreChannelAsync()).Id, "listen")).Code);
        // An empty channel id gives a parameter error, while an id that was never stored gives the
        // not-exists error on the next line.
        await Assert.ThrowsAsync<ParameterValueErrorException>(() => CreateTestShowAsync(Guid.Empty, "read"));
        await Assert.ThrowsAsync<DataNotExistsErrorException>(() => CreateTestShowAsync(Guid.NewGuid(), "read"));
    }

    [Fact]
    public async Task Test_takes_the_channel_and_test_show_and_updates()
    {
        var channel = await StoreChannelAsync();
        var test = await StoreTestAsync(channel);
        var testShow = await StoreAsync(await CreateTestShowAsync(channel.Id, "other-show"));

        // The test's own code is passed back unchanged, and that must not count as a clash with
        // itself.
        await Get<TestsManager>().UpdateAsync(test, "新测试", test.Code, "副", "t", "s", "提示", CompleteType.Normal,
            QuestionShowType.Order, ItemShowType.Order, testShow.Id, "{}", Status.Normal, 3, 7);

        // TestShowId moves to the newly stored show, while channel, site and tenant stay those of
        // the channel.
        Assert.Equal((channel.Id, channel.SiteId, channel.TenantId, testShow.Id),
            (test.ChannelId, test.SiteId, test.TenantId, test.TestShowId));
        // 3 and 7 are the last two int arguments of UpdateAsync and come back as Level and Sort,
        // in that order.
        Assert.Equal(("新测试", "提示", 3, 7), (test.Title, test.Prompts, test.Level, test.Sort));
    }

    [Fact]
    public async Task Test_code_is_unique_over_all_tests_and_the_test_show_must_exist()
    {
        var test = await StoreTestAsync(code: "grammar");

        // StoreTestAsync makes a new channel here, yet GRAMMAR is still rejected, so test codes
        // clash case-insensitively across all channels.
        await Assert.ThrowsAsync<ArgumentException>(() => StoreTestAsync(code: "GRAMMAR"));
        // A test show id that was never stored gives DataNotExistsErrorException.
        await Assert.ThrowsAsync<DataNotExistsErrorException>(() => Get<TestsManager>().CreateAsync(test.ChannelId, "", "words",
            "", "", "", "", CompleteType.Normal, QuestionShowType.Order, ItemShowType.Order, Guid.NewGuid(), "", Status.Normal, 0, TestType.Normal, 0));
    }

    [Fact]
    public async Task Question_takes_the_test_and_updates()
    {
        var test = await StoreTestAsync();
        var manager = Get<QuestionsManager>();

        var question = await manager.CreateAsync(test.Id, "题目", "提示", "答对了", "A", 10, "A,B", Status.Normal, 1);
        await manager.UpdateAsync(question, "新题目", "新提示", "很好", "B", 20, "B,C", Status.Normal, 2);

        // The question takes the test's channel, site and tenant, which the test in turn took from
        // its channel.
        Assert.Equal((test.Id, test.ChannelId, test.SiteId, test.TenantId),
            (question.TestId, question.ChannelId, question.SiteId, question.TenantId));
        Assert.Equal(("新题目", "新提示", "很好", "B", 20, "B,C", 2), (question.Title, question.Prompts,
            question.SuccessPrompts, question.Answer, question.ShowTime, question.ShowTestItems, question.Sort));
        // Empty and unknown test ids fail differently: a parameter error first, then the
        // not-exists error.
        await Assert.ThrowsAsync<ParameterValueErrorException>(() =>
            manager.CreateAsync(Guid.Empty, "", "", "", "", 0, "", Status.Normal, 0));
        await Assert.ThrowsAsync<DataNotExistsErrorException>(() =>
            manager.CreateAsync(Guid.NewGuid(), "", "", "", "", 0, "", Status.Normal, 0));
    }

    [Fact]
    public async Task Test_item_takes_the_test_and_updates()
    {
        var test = await StoreTestAsync();
        var manager = Get<TestItemsManager>();

        var item = await manager.CreateAsync(test.Id, "苹果", "a.png", "a.mp4", "a.mp3", Status.Normal, "{}", 1);
        await manager.UpdateAsync(item, "香蕉", "b.png", "b.mp4", "b.mp3", Status.Normal, "{\"b\":1}", 2);

        // The item is only checked for taking the test id and tenant from its test.
        Assert.Equal((test.Id, test.TenantId), (item.TestId, item.TenantId));
        Assert.Equal(("香蕉", "b.png", "b.mp4", "b.mp3", "{\"b\":1}", 2),
            (item.Title, item.Image, item.Video, item.Audio, item.Config, item.Sort));
        await Assert.ThrowsAsync<DataNotExistsErrorException>(() =>
            manager.CreateAsync(Guid.NewGuid(), "", "", "", "", Status.Normal, "", 0));
    }

    [Fact]
    public async Task Test_categories_take_the_ancestors_and_update_drops_what_is_no_longer_listed()
    {
        var channel = await StoreChannelAsync();
        var root = await StoreCategoryAsync(channel.Id);
        var child = await StoreCategoryAsync(channel.Id, root.Id);
        var grandChild = await StoreCategoryAsync(channel.Id, child.Id);
        var other = await StoreCategoryAsync(channel.Id);
        var testId = Guid.NewGuid();
        var manager = Get<TestCategoriesManager>();

        // Passing a grandchild and its parent yields three rows: the root ancestor is added, and
        // the child, both listed and reached as a parent, appears once.
        var created = await manager.CreateAsync(testId, new List<Guid> { grandChild.Id, child.Id });
        // The rows are stored so that UpdateAsync has existing rows to remove.
        foreach (var testCategory in created)
            await StoreAsync(testCategory);
        // The update returns only the category now listed, and the final assert expects no stored
        // row left for this test, since the new rows are not stored here.
        var updated = await manager.UpdateAsync(testId, new List<Guid> { other.Id });

        Assert.Equal(new[] { grandChild.Id, child.Id, root.Id }.Order(), created.Select(x => x.CategoryId).Order());
        // An empty id list gives an empty result, not an error.
        Assert.Empty(await manager.CreateAsync(testId, new List<Guid>()));
        Assert.Equal(other.Id, Assert.Single(updated).CategoryId);
        Assert.Empty(await Get<ITestCategoriesRepository>().GetListAsync(x => x.TestId == testId));
    }

    [Fact]
    public async Task Category_level_takes_the_category()
    {
        var category = await StoreCategoryAsync((await StoreChannelAsync()).Id);
        var manager = Get<CategoryLevelsManager>();

        // 3 is the level value; channel and tenant come from the category.
        var level = await manager.CreateAsync(category.Id, 3);

        Assert.Equal((category.Id, category.ChannelId, category.TenantId, 3),
            (level.CategoryId, level.ChannelId, level.TenantId, level.Level));
        await Assert.ThrowsAsync<ParameterValueErrorException>(() => manager.CreateAsync(Guid.Empty, 1));
        await Assert.ThrowsAsync<DataNotExistsErrorException>(() => manager.CreateAsync(Guid.NewGuid(), 1));
    }

    [Fact]
    public async Task Evaluate_test_is_made_once_per_channel_and_test()
    {
        // Neither id is ever stored, so creation has to succeed without finding a channel or test.
        var (channelId, testId) = (Guid.NewGuid(), Guid.NewGuid());
        var manager = Get<EvaluateTestsManager>();

        var evaluateTest = await StoreAsync(await manager.CreateAsync(channelId, testId));

        Assert.Equal((channelId, testId), (evaluateTest.ChannelId, evaluateTest.TestId));
        // A second create for the same channel and test returns null rather than throwing; the
        // same test in another channel is still accepted.
        Assert.Null(await manager.CreateAsync(channelId, testId));
        Assert.NotNull(await manager.CreateAsync(Guid.NewGuid(), testId));
    }

    [Fact]
    public async Task Store_test_takes_the_current_tenant()
    {
        var (tenantId, testId, storeId) = (Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid());

        // Change sets the tenant for this async flow, and disposing the scope restores the
        // previous id, which is null in a fresh application.
        using (Get<ICurrentTenant>().Change(tenantId))
        {
            // Neither id is stored beforehand, and the tenant is not an argument, so it can only
            // come from ICurrentTenant.
            var storeTest = await Get<StoreTestManger>().CreateAsync(testId, storeId);

            Assert.Equal((tenantId, testId, storeId), (storeTest.TenantId, storeTest.TestId, storeTest.StoreId));
        }
    }
}
