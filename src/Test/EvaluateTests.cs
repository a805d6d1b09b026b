/*
 * Links a test to a channel, with the channel and test ids together as the key GetKeys reports; it
 * has no IMultiTenant, so it carries no tenant id.
 */
using System;
using Volo.Abp.Domain.Entities;

namespace QuaviNia.XTime.AIStudy.Test
{
    /// <summary>
    /// 测评测试表
    /// </summary>
    public class EvaluateTests : Entity
    {
        /// <summary>
        /// 栏目Id
        /// </summary>
        public Guid ChannelId { get; private set; }
        /// <summary>
        /// 测试id
        /// </summary>
        public Guid TestId { get; private set; }
        public override object[] GetKeys()
        {
            return new object[] { ChannelId, TestId };
        }
        protected EvaluateTests()
        {
        }
        /// <summary>
        /// Both ids are set only here, and their private setters leave an existing link fixed.
        /// </summary>
        internal EvaluateTests(Guid channelId, Guid testId)
        {
            ChannelId = channelId;
            TestId = testId;
        }
    }
}
