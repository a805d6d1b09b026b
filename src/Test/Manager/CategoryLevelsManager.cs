/*
 * Builds a CategoryLevels record for a category and a level, taking its channel and tenant from
 * the stored category rather than from the caller. CreateAsync constructs the entity, then
 * SetCategoryIdAsync looks up the category and fills in the links. The entity is returned unsaved.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Domain.Services;
using QuaviNia.XTime.Site.Exceptions;
using QuaviNia.XTime.Site.Site;

namespace QuaviNia.XTime.AIStudy.Test.Manager
{
    public class CategoryLevelsManager : DomainService
    {
        private readonly ICategoriesRepository _categoriesRepository;
        public CategoryLevelsManager(
            ICategoriesRepository categoriesRepository)
        {
            _categoriesRepository = categoriesRepository;
        }
        public async Task<CategoryLevels> CreateAsync(
            Guid categoryId, 
            int level)
        {
            var model = new CategoryLevels(Guid.Empty, level);
            await SetCategoryIdAsync(model, categoryId).ConfigureAwait(false);
            return model;
        }
        private async Task SetCategoryIdAsync(
            [Required(ErrorMessage = "{0}不能为空。")]
        CategoryLevels categoryLevel,
            [Required(ErrorMessage = "{0}不能为空。")]
        Guid categoryId)
        {
            // An empty id is rejected before any query runs. An id that matches no stored category
            // throws DataNotExistsErrorException instead.
            if (categoryId == Guid.Empty)
            {
                throw new ParameterValueErrorException(nameof(categoryId));
            }
            var category = await _categoriesRepository.FirstOrDefaultAsync(x => x.Id == categoryId).ConfigureAwait(false);
            if (category == null)
            {
                throw new DataNotExistsErrorException(nameof(categoryId));
            }
            // ChannelId and TenantId are copied from the loaded category, so the record always
            // lands in that category's channel and tenant.
            categoryLevel.ChannelId = category.ChannelId;
            categoryLevel.CategoryId = categoryId;
            categoryLevel.TenantId = category.TenantId;
        }
    }
}
