/*
 * Stores one auto-reply rule for an account: which kind of message it answers, the Parameter it
 * must match and the ReplyContent to send.
 */
using Sysato.Module.Common.Enumerations;
using Sysato.TypeDescription;
using System;
using System.Linq.Expressions;

namespace Sysato.Module.Common.Domain
{
    public class WxmpSubscriptionEvent : WeixinMPAggregateRoot
    {
        /// <summary>
        /// Registers a formatter so the integer Type is formatted as a
        /// WeixinMPSubscriptionEventType; Type therefore holds that enumeration's id, for example
        /// 11 for a menu click rule.
        /// </summary>
        public static void CreateTypeDescriptor(ITypeDescriptorBuilder<WxmpSubscriptionEvent> typeDescriptorBuilder)
        {
            typeDescriptorBuilder.Property(x => x.Type).AddEnumerationFormatter<WeixinMPSubscriptionEventType>();
        }

        public long AccountId { get; set; }

        /// <summary>
        /// 参数
        /// </summary>
        public string Parameter { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        public int Type { get; set; }

        /// <summary>
        /// 回复内容
        /// </summary>
        public string ReplyContent { get; set; }

        /// <summary>
        /// 是否可用
        /// </summary>
        public bool IsEnabled { get; set; }
    }
}
