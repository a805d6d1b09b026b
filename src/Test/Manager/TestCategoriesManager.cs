/*
 * Maintains the links between a test and its categories. CreateAsync turns a list of category ids
 * into TestCategories entities through CategoriesManager.GetCategoryParents, making one link per
 * category that call returns. UpdateAsync runs inside a unit of work: it compares the requested
 * ids with the stored links, deletes the dropped ones and creates links only for new ids. Created
 * links are returned, not inserted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Domain.Services;
using Volo.Abp.Uow;
using QuaviNia.XTime.Site.Site.Manager;

namespace QuaviNia.XTime.AIStudy.Test.Manager
{
    public class TestCategoriesManager : DomainService
    {
        private readonly ITestsRepository _testRepository;
        private readonly CategoriesManager _categoriesManager;
        private readonly ITestCategoriesRepository _testCategoriesRepository;
        private readonly IUnitOfWorkManager _unitOfWorkManager;
        public TestCategoriesManager(
            ITestsRepository testRepository,
            ITestCategoriesRepository testCategoriesRepository,
            CategoriesManager categoriesManager,
            IUnitOfWorkManager unitOfWorkManager)
        {
            _testRepository = testRepository;
            _testCategoriesRepository = testCategoriesRepository;
            _categoriesManager = categoriesManager;
            _unitOfWorkManager = unitOfWorkManager;
        }
        public async Task<List<TestCategories>> CreateAsync(Guid testId, List<Guid> categoryIdList)
        {
            var testCategories = new List<TestCategories>();
            // An empty id list returns an empty list without calling the categories manager.
            if (!categoryIdList.Any())
                return testCategories;
            // Each category returned here gives one link, so the result follows this call's output
            // rather than the input list directly.
            var categories = await _categoriesManager.GetCategoryParents(categoryIdList).ConfigureAwait(false);
            foreach (var category in categories)
            {
                testCategories.Add(new TestCategories(testId, category.Id));
            }
            return testCategories;
        }

        /// <summary>
        /// [UnitOfWork] makes the lookup of stored links and the delete below share one ABP unit of
        /// work.
        /// </summary>
        [UnitOfWork]
        public async Task<List<TestCategories>> UpdateAsync(Guid testId, List<Guid> categoryIdList)
        {
            var testCategories = new List<TestCategories>();
            var existCategories = await _testCategoriesRepository.GetListAsync(x => x.TestId == testId).ConfigureAwait(false);

            var existCategoryIds = new List<Guid>();
            if (existCategories.Any())
            {
                existCategoryIds = existCategories.Select(x => x.CategoryId).ToList();

                //获取保留的
                var retainCategoryIds = categoryIdList.Where(x=>existCategoryIds.Contains(x)).ToList();

                //获取要删除的
                var deleteCategoryIds = existCategoryIds.Where(x=>!retainCategoryIds.Contains(x));

                //添加的
                var addCategoryIds = categoryIdList.Where(x=>!retainCategoryIds.Contains(x)).ToList();
                // Example: stored {A, B} and requested {B, C} give retain {B}, delete {A} and add
                // {C}. B's row is left untouched and only C's new link is returned, so the result
                // is not the full category set.
                await _testCategoriesRepository.DeleteAsync(x=>x.TestId == testId && deleteCategoryIds.Contains(x.CategoryId)).ConfigureAwait(false);
                testCategories = await CreateAsync(testId, addCategoryIds).ConfigureAwait(false);
            }
            else
            {
                // With no stored links, every requested id is passed to CreateAsync.
                testCategories = await CreateAsync(testId, categoryIdList).ConfigureAwait(false);
            }
            return testCategories;
        }
    }
}
