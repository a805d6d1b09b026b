// Replacement for the maker's QuaviNia.XTime.Site: channels, categories with their parents, their in-memory
// repositories, and the categories manager.
using QuaviNia.XTime.Site.Site;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Domain.Services;
using Volo.Abp.MultiTenancy;

namespace QuaviNia.XTime.Site.Site
{
    public class Channels(Guid id, Guid siteId, Guid? tenantId) : Entity<Guid>(id), IMultiTenant
    {
        public Guid SiteId { get; } = siteId;

        public Guid? TenantId { get; } = tenantId;
    }

    public class Categories(Guid id, Guid channelId, Guid? parentId, Guid? tenantId) : Entity<Guid>(id), IMultiTenant
    {
        public Guid ChannelId { get; } = channelId;

        public Guid? ParentId { get; } = parentId;

        public Guid? TenantId { get; } = tenantId;
    }

    public interface IChannelsRepository : IRepository<Channels, Guid>
    {
    }

    public interface ICategoriesRepository : IRepository<Categories, Guid>
    {
    }

    public class MemoryDbChannelsRepository(MemoryDatabase database) : MemoryDbRepository<Channels, Guid>(database), IChannelsRepository
    {
    }

    public class MemoryDbCategoriesRepository(MemoryDatabase database) : MemoryDbRepository<Categories, Guid>(database), ICategoriesRepository
    {
    }
}

namespace QuaviNia.XTime.Site.Site.Manager
{
    public class CategoriesManager(ICategoriesRepository categoriesRepository) : DomainService
    {
        /// <summary>
        /// 给定的分类及其所有上级分类，每个一次
        /// </summary>
        public async Task<List<Categories>> GetCategoryParents(List<Guid> categoryIdList)
        {
            var categories = new List<Categories>();
            var pending = new Queue<Guid>(categoryIdList);
            while (pending.TryDequeue(out var categoryId))
            {
                if (categories.Any(x => x.Id == categoryId))
                    continue;
                var category = await categoriesRepository.FirstOrDefaultAsync(x => x.Id == categoryId).ConfigureAwait(false);
                if (category == null)
                    continue;
                categories.Add(category);
                if (category.ParentId.HasValue)
                    pending.Enqueue(category.ParentId.Value);
            }
            return categories;
        }
    }
}
