/*
 * Holds a display entry in a channel: title, code, subtitle, thumbnail, synopsis, config, status
 * and sort order. It is keyed by a Guid that the caller supplies. ChannelId and Code are set once
 * by the constructor and can change later only through their internal setters; the remaining
 * fields go through Set methods that store values unchecked and return the same instance.
 */
using System;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;
using QuaviNia.XTime.Enum;

namespace QuaviNia.XTime.AIStudy.Test.Shared
{
    /// <summary>
    /// 测试展示表
    /// </summary>
    public class TestShows : Entity<Guid>, IMultiTenant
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
        /// 配置
        /// </summary>
        public string Config { get; private set; }
        /// <summary>
        /// 状态
        /// </summary>
        public Status Status { get; private set; }
        /// <summary>
        /// 排序
        /// </summary>
        public int Sort { get; private set; }
        protected TestShows()
        {
            // For ORM
        }
        /// <summary>
        /// SiteId and TenantId are not parameters, so they stay Guid.Empty and null until assigned.
        /// </summary>
        internal TestShows(
            Guid id,
            Guid channelId,
            string title,
            string code,
            string subTitle,
            string thumb,
            string synopsis,
            string config,
            Status status,
            int sort) : base(id)
        {
            ChannelId = channelId;
            // Code goes in directly, with no check here that it is non-empty or unique across
            // shows.
            Code = code;
            SetTitle(title);
            SetSubTitle(subTitle);
            SetThumb(thumb);
            SetSynopsis(synopsis);
            SetConfig(config);
            SetStatus(status);
            SetSort(sort);
        }
        /// <summary>
        /// Chaining works because each setter returns this, e.g.
        /// show.SetTitle(t).SetStatus(s).SetSort(2) changes three fields on one object.
        /// </summary>
        public TestShows SetTitle(string title) { Title = title; return this; }
        public TestShows SetSubTitle(string subTitle) { SubTitle = subTitle; return this; }
        public TestShows SetThumb(string thumb) { Thumb = thumb; return this; }
        public TestShows SetSynopsis(string synopsis) { Synopsis = synopsis; return this; }
        public TestShows SetConfig(string config) { Config = config; return this; }
        public TestShows SetStatus(Status status) { Status = status; return this; }
        public TestShows SetSort(int sort) { Sort = sort; return this; }
    }
}
