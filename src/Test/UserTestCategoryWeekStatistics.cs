/*
 * Keeps one user's total rating and proficiency level for one category over a span from StartDate
 * to EndDate, both YYYYMMdd ints so that numeric order matches day order, together with a week
 * number, keyed by a Guid that the caller supplies and carrying no tenant id.
 */
using System;
using Volo.Abp.Domain.Entities;
using QuaviNia.XTime.AIStudy.Enum;

namespace QuaviNia.XTime.AIStudy.Test
{
    /// <summary>
    /// 用户专项周统计
    /// </summary>
    public class UserTestCategoryWeekStatistics : Entity<Guid>
    {
        /// <summary>
        /// 栏目Id
        /// </summary>
        public Guid ChannelId { get; internal set; }
        /// <summary>
        /// 用户id
        /// </summary>
        public Guid UserId { get; internal set; }
        /// <summary>
        /// 分类id
        /// </summary>
        public Guid CategoryId { get; internal set; }
        /// <summary>
        /// 总积分
        /// </summary>
        public double TotalRating { get; private set; }
        /// <summary>
        /// 水平级别
        /// </summary>
        public ProficiencyLevel Level { get; private set; }
        /// <summary>
        /// 开始日期(YYYYMMdd)
        /// </summary>
        public int StartDate { get; internal set; }
        /// <summary>
        /// 结束日期(YYYYMMdd)
        /// </summary>
        public int EndDate { get; internal set; }
        /// <summary>
        /// 周数
        /// </summary>
        public int Week { get; internal set; }
        protected UserTestCategoryWeekStatistics()
        {
        }
        /// <summary>
        /// ChannelId is not a parameter and stays Guid.Empty; nothing here checks that startDate is
        /// not after endDate or that week matches the span.
        /// </summary>
        internal UserTestCategoryWeekStatistics(
            Guid id,
            Guid userId,
            Guid categoryId,
            double totalRating,
            ProficiencyLevel level,
            int startDate,
            int endDate,
            int week) : base(id)
        {
            UserId = userId;
            CategoryId = categoryId;
            // TotalRating and Level are set only here; their private setters leave them fixed for
            // code outside the class.
            TotalRating = totalRating;
            Level = level;
            StartDate = startDate;
            EndDate = endDate;
            Week = week;
        }
    }
}
