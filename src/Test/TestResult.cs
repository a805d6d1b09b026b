/*
 * Stores the result text that one user got for one user test, keyed by a Guid that the caller
 * supplies and scoped to a tenant.
 */
using System;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace QuaviNia.XTime.AIStudy.Test
{
    /// <summary>
    /// 测试结果表
    /// </summary>
    public class TestResult : Entity<Guid>, IMultiTenant
    {
        public Guid? TenantId { get; set; }
        /// <summary>
        /// 站点id
        /// </summary>
        public Guid SiteId { get; internal set; }
        /// <summary>
        /// 栏目Id
        /// </summary>
        public Guid ChannelId { get; internal set; }
        /// <summary>
        /// 用户id
        /// </summary>
        public Guid UserId { get; internal set; }
        /// <summary>
        /// 测试id
        /// </summary>
        public Guid TestId { get; internal set; }
        /// <summary>
        /// 用户测试Id
        /// </summary>
        public Guid UserTestId { get; internal set; }
        /// <summary>
        /// 结果
        /// </summary>
        public string Result { get; private set; }
        protected TestResult()
        {
            // For ORM
        }
        /// <summary>
        /// Only the user test id, the user id and the result are set here; SiteId, ChannelId and
        /// TestId stay Guid.Empty and TenantId null until assigned.
        /// </summary>
        internal TestResult(
            Guid id,
            Guid userTestId,
            Guid userId,
            string result) : base(id)
        {
            UserTestId = userTestId;
            UserId = userId;
            // Result has a private setter and no Set method, so it is fixed after construction.
            Result = result;
        }
    }
}
