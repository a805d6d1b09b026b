/*
 * Holds one selectable item of a test: a title, image, video and audio references kept as strings,
 * a config string, status and sort order. It is keyed by a Guid that the caller supplies. The
 * constructor assigns TestId directly and passes each other field to its Set method, which stores
 * it unchecked and returns the same instance for chaining.
 */
using System;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;
using QuaviNia.XTime.Enum;

namespace QuaviNia.XTime.AIStudy.Test.Shared
{
    /// <summary>
    /// 测试选项表
    /// </summary>
    public class TestItems : Entity<Guid>, IMultiTenant
    {
        public Guid? TenantId { get; set; }
        /// <summary>
        /// 测试id
        /// </summary>
        public Guid TestId { get; internal set; }
        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; private set; }
        /// <summary>
        /// 图片
        /// </summary>
        public string Image { get; private set; }
        /// <summary>
        /// 视频
        /// </summary>
        public string Video { get; private set; }
        /// <summary>
        /// 音频
        /// </summary>
        public string Audio { get; private set; }
        /// <summary>
        /// 状态
        /// </summary>
        public Status Status { get; private set; }
        /// <summary>
        /// 配置
        /// </summary>
        public string Config { get; private set; }
        /// <summary>
        /// 排序
        /// </summary>
        public int Sort { get; private set; }
        protected TestItems()
        {
            // For ORM
        }
        /// <summary>
        /// TenantId is not a parameter, so an item built here has a null tenant until one is
        /// assigned.
        /// </summary>
        internal TestItems(
            Guid id,
            Guid testId,
            string title,
            string image,
            string video,
            string audio,
            Status status,
            string config,
            int sort) : base(id)
        {
            TestId = testId;
            SetTitle(title);
            SetImage(image);
            SetVideo(video);
            SetAudio(audio);
            SetStatus(status);
            SetConfig(config);
            SetSort(sort);
        }
        public TestItems SetTitle(string title) { Title = title; return this; }
        /// <summary>
        /// Image, Video and Audio may each be null or empty; nothing here requires any of them.
        /// </summary>
        public TestItems SetImage(string image) { Image = image; return this; }
        public TestItems SetVideo(string video) { Video = video; return this; }
        public TestItems SetAudio(string audio) { Audio = audio; return this; }
        public TestItems SetStatus(Status status) { Status = status; return this; }
        /// <summary>
        /// Config is an opaque string that this class neither parses nor validates.
        /// </summary>
        public TestItems SetConfig(string config) { Config = config; return this; }
        public TestItems SetSort(int sort) { Sort = sort; return this; }
    }
}
