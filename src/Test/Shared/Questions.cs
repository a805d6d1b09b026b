/*
 * Holds one question of a test: its title, prompts, the text shown on a correct answer, the
 * answer, a display duration, the items to show, status and sort order. It is keyed by a Guid that
 * the caller supplies. The constructor assigns TestId directly and sends each other field through
 * its Set method; each Set method stores the value without checks and returns the same instance,
 * so edits can be chained.
 */
using System;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;
using QuaviNia.XTime.Enum;

namespace QuaviNia.XTime.AIStudy.Test.Shared
{
    /// <summary>
    /// 题目表
    /// </summary>
    public class Questions : Entity<Guid>, IMultiTenant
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
        /// 测试id
        /// </summary>
        public Guid TestId { get; internal set; }
        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; private set; }
        /// <summary>
        /// 提示
        /// </summary>
        public string Prompts { get; private set; }
        /// <summary>
        /// 答对提示
        /// </summary>
        public string SuccessPrompts { get; private set; }
        /// <summary>
        /// 答案
        /// </summary>
        public string Answer { get; private set; }
        /// <summary>
        /// 展示时长
        /// </summary>
        public int ShowTime { get; private set; }
        /// <summary>
        /// 展示的选项
        /// </summary>
        public string ShowTestItems { get; private set; }
        /// <summary>
        /// 状态
        /// </summary>
        public Status Status { get; private set; }
        /// <summary>
        /// 排序
        /// </summary>
        public int Sort { get; private set; }
        protected Questions()
        {
            // For ORM
        }
        /// <summary>
        /// SiteId, ChannelId and TenantId are not parameters, so a new question has Guid.Empty site
        /// and channel ids and a null tenant until something assigns them.
        /// </summary>
        internal Questions(
            Guid id,
            Guid testId,
            string title,
            string prompts,
            string successPrompts,
            string answer,
            int showTime,
            string showTestItems,
            Status status,
            int sort) : base(id)
        {
            TestId = testId;
            SetTitle(title);
            SetPrompts(prompts);
            SetSuccessPrompts(successPrompts);
            SetAnswer(answer);
            SetShowTime(showTime);
            SetShowTestItems(showTestItems);
            SetStatus(status);
            SetSort(sort);
        }
        public Questions SetTitle(string title) { Title = title; return this; }
        public Questions SetPrompts(string prompts) { Prompts = prompts; return this; }
        public Questions SetSuccessPrompts(string successPrompts) { SuccessPrompts = successPrompts; return this; }
        public Questions SetAnswer(string answer) { Answer = answer; return this; }
        /// <summary>
        /// ShowTime is stored as given, zero and negatives included; this class fixes no unit for
        /// it.
        /// </summary>
        public Questions SetShowTime(int showTime) { ShowTime = showTime; return this; }
        /// <summary>
        /// ShowTestItems is a plain string; nothing here parses it or checks it against TestItems
        /// records.
        /// </summary>
        public Questions SetShowTestItems(string showTestItems) { ShowTestItems = showTestItems; return this; }
        public Questions SetStatus(Status status) { Status = status; return this; }
        public Questions SetSort(int sort) { Sort = sort; return this; }
    }
}
