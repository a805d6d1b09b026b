/*
 * Links a test to a store under a tenant; GetKeys reports the store id, then the test id, as the
 * key.
 */
using System;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace QuaviNia.XTime.AIStudy.Test
{
    /// <summary>
    /// 商店测试表
    /// </summary>
    public class StoreTests : Entity, IMultiTenant
    {
        public Guid? TenantId { get; set; }
        /// <summary>
        /// 测试id
        /// </summary>
        public Guid TestId { get; private set; }
        /// <summary>
        /// 商店id
        /// </summary>
        public Guid StoreId { get; private set; }
        public override object[] GetKeys()
        {
            return new object[] { StoreId, TestId };
        }
        protected StoreTests()
        {
        }
        /// <summary>
        /// Here the tenant id is a constructor argument, unlike CategoryLevels; passing null gives
        /// a link with no tenant.
        /// </summary>
        internal StoreTests(Guid? tenantId, Guid testId, Guid storeId)
        {
            TenantId = tenantId;
            TestId = testId;
            StoreId = storeId;
        }
    }
}
