/*
 * Stores a level number for a category under a tenant; GetKeys reports only the category id, so
 * each category is identified by one record whatever its channel.
 */
using System;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace QuaviNia.XTime.AIStudy.Test
{
    /// <summary>
    /// 分类级别表
    /// </summary>
    public class CategoryLevels : Entity, IMultiTenant
    {
        public Guid? TenantId { get; set; }
        /// <summary>
        /// 栏目Id
        /// </summary>
        public Guid ChannelId { get; internal set; }
        /// <summary>
        /// 分类id
        /// </summary>
        public Guid CategoryId { get; internal set; }
        /// <summary>
        /// 级别
        /// </summary>
        public int Level { get; private set; }
        public override object[] GetKeys()
        {
            return new object[] { CategoryId };
        }
        protected CategoryLevels()
        {
        }
        /// <summary>
        /// ChannelId and TenantId are not set here, so they stay Guid.Empty and null until
        /// assigned.
        /// </summary>
        internal CategoryLevels(Guid categoryId, int level)
        {
            CategoryId = categoryId;
            Level = level;
        }
    }
}
