/*
 * Holds one statistics row per user test, keyed by UserTestId rather than by an id of its own. The
 * internal constructor sets the user-test link, the correctness flag, the correct percentage, the
 * total rating and the date. Tenant, channel, user and test ids have public setters and are not
 * set by the constructor. Only the three score fields have fluent setters, which return the entity
 * for chaining.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace QuaviNia.XTime.AIStudy.Test
{
    /// <summary>
    /// 用户测试统计
    /// </summary>
    public class UserTestStatistics : Entity, IMultiTenant
    {
        public Guid? TenantId { get; set; }
        /// <summary>
        /// 栏目Id
        /// </summary>
        public Guid ChannelId { get; set; }
        /// <summary>
        /// 用户id
        /// </summary>
        public Guid UserId { get; set; }
        /// <summary>
        /// 测试id
        /// </summary>
        public Guid TestId { get; set; }
        /// <summary>
        /// 用户测试Id
        /// </summary>
        public Guid UserTestId { get; internal set; }
        /// <summary>
        /// 是否测试正确
        /// </summary>
        public bool IsRight { get; private set; }
        /// <summary>
        /// 正确率
        /// </summary>
        [Column(TypeName = "decimal(18,2)")]
        public double CorrectPercent { get; private set; }
        /// <summary>
        /// 总分
        /// </summary>
        [Column(TypeName = "decimal(18,2)")]
        public double TotalRating { get; private set; }
        /// <summary>
        /// 日期(YYYYMMdd)
        /// </summary>
        public int Date { get; internal set; }
        /// <summary>
        /// The non-generic Entity base needs GetKeys to supply the key. Here it is the single
        /// UserTestId, so two rows for the same user test share a key.
        /// </summary>
        public override object[] GetKeys()
        {
            return new object[] { UserTestId };
        }
        /// <summary>
        /// Parameterless constructor for the ORM to materialise rows.
        /// </summary>
        protected UserTestStatistics()
        {
        }
        internal UserTestStatistics(
            Guid userTestId,
            bool isRight,
            double correctPercent,
            double totalRating,
            int date)
        {
            UserTestId = userTestId;
            SetIsRight(isRight);
            SetCorrectPercent(correctPercent);
            SetTotalRating(totalRating);
            Date = date;
        }
        public UserTestStatistics SetIsRight(bool isRight) { IsRight = isRight; return this; }
        public UserTestStatistics SetCorrectPercent(double correctPercent) { CorrectPercent = correctPercent; return this; }
        public UserTestStatistics SetTotalRating(double totalRating) { TotalRating = totalRating; return this; }

    }
}
