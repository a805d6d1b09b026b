/*
 * Links a test to a category, with the test id and category id together as the key GetKeys
 * reports; the link has no tenant id.
 */
using System;
using Volo.Abp.Domain.Entities;

namespace QuaviNia.XTime.AIStudy.Test
{
    /// <summary>
    /// 测试分类表
    /// </summary>
    public class TestCategories : Entity
    {
        /// <summary>
        /// 测试id
        /// </summary>
        public Guid TestId { get; private set; }
        /// <summary>
        /// 分类id
        /// </summary>
        public Guid CategoryId { get; private set; }
        public override object[] GetKeys()
        {
            return new object[] { TestId, CategoryId };
        }
        protected TestCategories()
        {
        }
        /// <summary>
        /// Both ids are fixed here; their private setters leave no way to repoint a link.
        /// </summary>
        internal TestCategories(Guid testId, Guid categoryId)
        {
            TestId = testId;
            CategoryId = categoryId;
        }
    }
}
