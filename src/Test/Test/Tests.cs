/*
 * Holds one test of a channel: its display text, prompts, how it is completed, how questions and
 * items are shown, the id of a TestShows entry, config, status, level, type and sort order. It is
 * keyed by a Guid that the caller supplies. ChannelId, Code, TestShowId and Type are set once by
 * the constructor and have no Set method; the first three can later change only through internal
 * setters, and Type has a private setter. Every other field goes through a Set method that stores
 * the value unchecked and returns the same instance, so edits can be chained.
 */
using System;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;
using QuaviNia.XTime.AIStudy.Enum;
using QuaviNia.XTime.Enum;

namespace QuaviNia.XTime.AIStudy.Test.Test
{
    /// <summary>
    /// 测试表
    /// </summary>
    public class Tests : Entity<Guid>, IMultiTenant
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
        /// 标题
        /// </summary>
        public string Title { get; private set; }
        /// <summary>
        /// 编码
        /// </summary>
        public string Code { get; internal set; }
        /// <summary>
        /// 副标题
        /// </summary>
        public string SubTitle { get; private set; }
        /// <summary>
        /// 缩略图
        /// </summary>
        public string Thumb { get; private set; }
        /// <summary>
        /// 简介
        /// </summary>
        public string Synopsis { get; private set; }
        /// <summary>
        /// 提示
        /// </summary>
        public string Prompts { get; private set; }
        /// <summary>
        /// 完成方式
        /// </summary>
        public CompleteType CompleteType { get; private set; }
        /// <summary>
        /// 题目展示方式
        /// </summary>
        public QuestionShowType QuestionShowType { get; private set; }
        /// <summary>
        /// 选项展示方式
        /// </summary>
        public ItemShowType ItemShowType { get; private set; }
        /// <summary>
        /// 测试展示id
        /// </summary>
        public Guid TestShowId { get; internal set; }
        /// <summary>
        /// 配置
        /// </summary>
        public string Config { get; private set; }
        /// <summary>
        /// 状态
        /// </summary>
        public Status Status { get; private set; }
        /// <summary>
        /// 级别
        /// </summary>
        public int Level { get; private set; }
        /// <summary>
        /// 测试类型
        /// </summary>
        public TestType Type { get; private set; }
        /// <summary>
        /// 排序
        /// </summary>
        public int Sort { get; private set; }
        protected Tests()
        {
            // For ORM
        }
        /// <summary>
        /// SiteId and TenantId are not parameters: SiteId stays Guid.Empty and TenantId null until
        /// assigned.
        /// </summary>
        internal Tests(
            Guid id,
            Guid channelId,
            string title,
            string code,
            string subTitle,
            string thumb,
            string synopsis,
            string prompts,
            CompleteType completeType,
            QuestionShowType questionShowType,
            ItemShowType itemShowType,
            Guid testShowId,
            string config,
            Status status,
            int level,
            TestType type,
            int sort) : base(id)
        {
            ChannelId = channelId;
            Code = code;
            // TestShowId is only a Guid; nothing here checks that a TestShows entry with that id
            // exists.
            TestShowId = testShowId;
            // Type is assigned only here within this class; with a private setter and no Set
            // method, it stays fixed once the object is built.
            Type = type;
            SetTitle(title);
            SetSubTitle(subTitle);
            SetThumb(thumb);
            SetSynopsis(synopsis);
            SetPrompts(prompts);
            SetCompleteType(completeType);
            SetQuestionShowType(questionShowType);
            SetItemShowType(itemShowType);
            SetConfig(config);
            SetStatus(status);
            SetLevel(level);
            SetSort(sort);
        }
        public Tests SetTitle(string title) { Title = title; return this; }
        public Tests SetSubTitle(string subTitle) { SubTitle = subTitle; return this; }
        public Tests SetThumb(string thumb) { Thumb = thumb; return this; }
        public Tests SetSynopsis(string synopsis) { Synopsis = synopsis; return this; }
        public Tests SetPrompts(string prompts) { Prompts = prompts; return this; }
        /// <summary>
        /// The enum setters store whatever value they get, so an int cast to CompleteType,
        /// QuestionShowType or ItemShowType that names no member is not rejected.
        /// </summary>
        public Tests SetCompleteType(CompleteType completeType) { CompleteType = completeType; return this; }
        public Tests SetQuestionShowType(QuestionShowType questionShowType) { QuestionShowType = questionShowType; return this; }
        public Tests SetItemShowType(ItemShowType itemShowType) { ItemShowType = itemShowType; return this; }
        public Tests SetConfig(string config) { Config = config; return this; }
        public Tests SetStatus(Status status) { Status = status; return this; }
        /// <summary>
        /// Level accepts any int, zero and negatives included; this setter does not compare it with
        /// CategoryLevels.
        /// </summary>
        public Tests SetLevel(int level) { Level = level; return this; }
        public Tests SetSort(int sort) { Sort = sort; return this; }
    }
}
