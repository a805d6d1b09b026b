/*
 * Keeps one user's total rating and proficiency level for one category on one day, with the day
 * stored as a YYYYMMdd int so numeric order matches day order, keyed by a Guid that the caller
 * supplies and carrying no tenant id.
 */
using System;
using Volo.Abp.Domain.Entities;
using QuaviNia.XTime.AIStudy.Enum;

namespace QuaviNia.XTime.AIStudy.Test
{
    /// <summary>
    /// 用户专项统计
    /// </summary>
    public class UserTestCategoryStatistics : Entity<Guid>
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
        /// 日期(YYYYMMdd)
        /// </summary>
        public int Date { get; internal set; }
        protected UserTestCategoryStatistics()
        {
        }
        /// <summary>
        /// ChannelId is not a parameter and stays Guid.Empty until assigned; date is stored
        /// unchecked, so an int that is not a valid YYYYMMdd day is accepted.
        /// </summary>
        internal UserTestCategoryStatistics(
            Guid id,
            Guid userId,
            Guid categoryId,
            double totalRating,
            ProficiencyLevel level,
            int date) : base(id)
        {
            UserId = userId;
            CategoryId = categoryId;
            // TotalRating and Level have private setters and no Set method, so code outside this
            // class cannot change them after construction.
            TotalRating = totalRating;
            Level = level;
            Date = date;
        }
    }
}
