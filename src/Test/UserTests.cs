/*
 * Records a user's link to a test, with an integer date, a UserTestType and a tested flag. The
 * internal constructor sends every value through the fluent setters, so an undefined UserTestType
 * value is rejected at construction. Site, channel and test ids can be set only inside the
 * assembly, and the user id and date only through their setters. The constructor sets none of
 * site, channel or tenant.
 */
using System;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;
using QuaviNia.XTime.AIStudy.Enum;

namespace QuaviNia.XTime.AIStudy.Test
{
    /// <summary>
    /// 用户测试表
    /// </summary>
    public class UserTests : Entity<Guid>, IMultiTenant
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
        public Guid UserId { get; private set; }
        /// <summary>
        /// 测试id
        /// </summary>
        public Guid TestId { get; internal set; }
        /// <summary>
        /// 日期
        /// </summary>
        public int Date { get; private set; }
        /// <summary>
        /// 测试类型
        /// </summary>
        public UserTestType Type { get; set; }
        /// <summary>
        /// 是否已测试
        /// </summary>
        public bool IsTested { get; private set; }
        protected UserTests()
        {
            // For ORM
        }
        internal UserTests(
            Guid id,
            Guid userId,
            Guid testId,
            int date,
            UserTestType type,
            bool isTested) : base(id)
        {
            // Going through the setters applies SetType's validation during construction as well.
            SetUserId(userId);
            SetTestId(testId);
            SetDate(date);
            SetType(type);
            SetIsTested(isTested);
        }
        public UserTests SetTestId(Guid testId) { TestId = testId; return this; }
        public UserTests SetUserId(Guid userId) { UserId = userId; return this; }
        public UserTests SetDate(int date) { Date = date; return this; }
        public UserTests SetIsTested(bool isTested) { IsTested = isTested; return this; }
        /// <summary>
        /// Enum.IsDefined rejects any integer cast to UserTestType that matches no declared member,
        /// such as (UserTestType)999 when no member has that value. It throws ArgumentException and
        /// leaves Type unchanged.
        /// </summary>
        public UserTests SetType(UserTestType type)
        {
            // 检查 type 是否是 UserTestType 枚举中定义的值
            bool isValid = System.Enum.IsDefined(typeof(UserTestType), type);
            if (!isValid)
            {
                throw new ArgumentException($"{nameof(type)}参数错误");
            }
            else
            {
                Type = type;
                return this;
            }
        }

    }
}
