/*
 * Tests of formatting a rule's Type through the type descriptor its CreateTypeDescriptor builds.
 */
using Sysato.Module.Common.Domain;
using Sysato.TypeDescription;
using Xunit;

namespace Sysato.Module.Common.Tests
{
    public class TypeDescriptorTests
    {
        [Theory]
        [InlineData(11, "点击菜单拉取消息时的事件推送")]
        [InlineData(19, "点击菜单跳转小程序的事件推送")]
        public void ARuleTypeFormatsAsItsRuleTypeName(int type, string name)
        {
            var descriptor = new TypeDescriptor<WxmpSubscriptionEvent>();

            Assert.Equal(name, descriptor.Format(new WxmpSubscriptionEvent { Type = type }, nameof(WxmpSubscriptionEvent.Type)));
        }
    }
}
