/*
 * Tests for the managers that create a user's test, its result and its statistics. Each test gets
 * a manager from the base class, builds an entity over records stored by the base-class helpers,
 * and checks which fields are copied from the linked user test or category. It then checks that a
 * second or invalid creation throws.
 */
using QuaviNia.XTime.AIStudy.Enum;
using QuaviNia.XTime.AIStudy.Exceptions;
using QuaviNia.XTime.AIStudy.Test.Manager;
using QuaviNia.XTime.Site.Exceptions;

namespace QuaviNia.XTime.AIStudy.DomainTests;

public class UserTestJobsTests : AIStudyTestBase
{
    [Fact]
    public async Task User_test_takes_the_test_and_updates()
    {
        var test = await StoreTestAsync();
        var manager = Get<UserTestsManager>();

        // The same manager must reject an out-of-range enum value: the cast to 99 is expected to
        // raise ArgumentException instead of storing a record.
        var userTest = await manager.CreateAsync(Guid.NewGuid(), test.Id, 20261211, UserTestType.Normal, false);
        await manager.UpdateAsync(userTest, true);

        // The test, site and channel ids are expected to be copied from the stored test, and
        // IsTested is expected to be true after UpdateAsync.
        Assert.Equal((test.Id, test.SiteId, test.ChannelId, true),
            (userTest.TestId, userTest.SiteId, userTest.ChannelId, userTest.IsTested));
        await Assert.ThrowsAsync<ArgumentException>(() =>
            manager.CreateAsync(Guid.NewGuid(), test.Id, 20261211, (UserTestType)99, false));
    }

    [Fact]
    public async Task Test_result_takes_the_user_test_once_and_only_for_its_user()
    {
        var userId = Guid.NewGuid();
        var userTest = await StoreUserTestAsync(userId);
        var manager = Get<TestResultManager>();

        // The manager only builds the result. StoreAsync persists it, so the duplicate check below
        // runs against a saved row.
        var result = await StoreAsync(await manager.CreateAsync(userTest.Id, userId, "{\"score\":90}"));

        Assert.Equal((userTest.TenantId, userId, userTest.TestId, userTest.Id, userTest.ChannelId, userTest.SiteId, "{\"score\":90}"),
            (result.TenantId, result.UserId, result.TestId, result.UserTestId, result.ChannelId, result.SiteId, result.Result));
        // A fresh user id does not own the user test, so ownership is rejected, even with an empty
        // result string.
        await Assert.ThrowsAsync<UserTestNotBelongTheUserErrorException>(() => manager.CreateAsync(userTest.Id, Guid.NewGuid(), ""));
        // The owning user calling again for the same user test is expected to hit the existing
        // result and throw.
        await Assert.ThrowsAsync<DataAlreadyExistsErrorException>(() => manager.CreateAsync(userTest.Id, userId, ""));
    }

    [Fact]
    public async Task User_test_statistics_take_the_user_test_once()
    {
        var userTest = await StoreUserTestAsync(Guid.NewGuid(), 20261210);
        var manager = Get<UserTestStatisticsManager>();

        // The trailing integer argument is not expected in Date. The assertion below expects Date
        // to equal the value the user test was stored with.
        var statistics = await StoreAsync(await manager.CreateAsync(userTest.Id, true, 0.9, 95, 20261211));

        Assert.Equal((userTest.TenantId, userTest.ChannelId, 20261210, userTest.UserId, userTest.TestId, userTest.Id),
            (statistics.TenantId, statistics.ChannelId, statistics.Date, statistics.UserId, statistics.TestId, statistics.UserTestId));
        // The d suffix makes the expected element a double, so the tuple type matches TotalRating.
        // The same holds for 80d further down.
        Assert.Equal((true, 0.9, 95d), (statistics.IsRight, statistics.CorrectPercent, statistics.TotalRating));
        await Assert.ThrowsAsync<DataAlreadyExistsErrorException>(() => manager.CreateAsync(userTest.Id, false, 0, 0, 20261211));
    }

    [Fact]
    public async Task Daily_category_statistics_are_one_per_user_category_and_date()
    {
        var category = await StoreCategoryAsync((await StoreChannelAsync()).Id);
        var userId = Guid.NewGuid();
        var manager = Get<UserTestCategoryStatisticsManager>();

        var statistics = await StoreAsync(await manager.CreateAsync(userId, category.Id, 80, ProficiencyLevel.Beginner, 20261211));

        Assert.Equal((userId, category.Id, category.ChannelId, 80d, 20261211),
            (statistics.UserId, statistics.CategoryId, statistics.ChannelId, statistics.TotalRating, statistics.Date));
        // Same user, category and Date as the stored row, so only the score differs, and creation
        // is refused.
        await Assert.ThrowsAsync<DataAlreadyExistsErrorException>(() =>
            manager.CreateAsync(userId, category.Id, 90, ProficiencyLevel.Beginner, 20261211));
        // Changing only Date is enough for a new daily record.
        Assert.Equal(20261212, (await manager.CreateAsync(userId, category.Id, 90, ProficiencyLevel.Beginner, 20261212)).Date);
        // A category id that was never stored is expected to fail the lookup with
        // DataNotExistsErrorException.
        await Assert.ThrowsAsync<DataNotExistsErrorException>(() =>
            manager.CreateAsync(userId, Guid.NewGuid(), 90, ProficiencyLevel.Beginner, 20261211));
    }

    [Fact]
    public async Task Weekly_category_statistics_are_one_per_user_category_and_week()
    {
        var category = await StoreCategoryAsync((await StoreChannelAsync()).Id);
        var userId = Guid.NewGuid();
        var manager = Get<UserTestCategoryWeekStatisticsManager>();

        var statistics = await StoreAsync(await manager.CreateAsync(userId, category.Id, 70, ProficiencyLevel.Beginner, 20261207, 20261213, 50));

        Assert.Equal((userId, category.Id, category.ChannelId, 20261207, 20261213, 50),
            (statistics.UserId, statistics.CategoryId, statistics.ChannelId, statistics.StartDate, statistics.EndDate, statistics.Week));
        await Assert.ThrowsAsync<DataAlreadyExistsErrorException>(() =>
            manager.CreateAsync(userId, category.Id, 70, ProficiencyLevel.Beginner, 20261207, 20261213, 50));
        // Moving to the following range and week 51 is accepted, while repeating week 50 with its
        // range was refused.
        Assert.Equal(51, (await manager.CreateAsync(userId, category.Id, 70, ProficiencyLevel.Beginner, 20261214, 20261220, 51)).Week);
    }
}
