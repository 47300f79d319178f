/*
 * Tests of sorting an incoming message into a rule type and testing a stored rule against it.
 */
using Moonlit.WeixinMP;
using Moonlit.WeixinMP.Messages;
using Sysato.Module.Common.Domain;
using Sysato.Module.Common.Enumerations;
using System;
using Xunit;

namespace Sysato.Module.Common.Tests
{
    public class WeixinMPSubscriptionEventTypeTests
    {
        /// <summary>
        /// A message class that From has no rule type for, used for the null case.
        /// </summary>
        private class OtherMessage : IRequestMessage
        {
        }

        [Fact]
        public void FromSortsAMessageByItsClass()
        {
            // Assert.Same compares references, which works because each rule type is a single
            // static instance.
            Assert.Same(WeixinMPSubscriptionEventType.Text, WeixinMPSubscriptionEventType.From(new TextMessage()));
            Assert.Same(WeixinMPSubscriptionEventType.MenuClick, WeixinMPSubscriptionEventType.From(new ClickEventMessage()));
            Assert.Same(WeixinMPSubscriptionEventType.MenuViewMiniProgram, WeixinMPSubscriptionEventType.From(new ViewMiniProgramEventMessage()));
            // A message class that From does not sort gives null rather than an exception.
            Assert.Null(WeixinMPSubscriptionEventType.From(new OtherMessage()));
        }

        [Fact]
        public void TestMatchesTheRuleAgainstTheMessage()
        {
            var textRule = new WxmpSubscriptionEvent { Type = WeixinMPSubscriptionEventType.Text.Id, Parameter = "hello" };
            Assert.True(WeixinMPSubscriptionEventType.Text.Test(textRule, new TextMessage { Content = "hello" }));
            // Text rules compare Content with Parameter exactly, so "Hello" fails against "hello".
            Assert.False(WeixinMPSubscriptionEventType.Text.Test(textRule, new TextMessage { Content = "Hello" }));

            var clickRule = new WxmpSubscriptionEvent { Type = WeixinMPSubscriptionEventType.MenuClick.Id, Parameter = "news" };
            Assert.True(WeixinMPSubscriptionEventType.MenuClick.Test(clickRule, new ClickEventMessage { EventKey = "news" }));
            // Click rules compare the message's EventKey with Parameter.
            Assert.False(WeixinMPSubscriptionEventType.MenuClick.Test(clickRule, new ClickEventMessage { EventKey = "help" }));

            var subscribeRule = new WxmpSubscriptionEvent { Type = WeixinMPSubscriptionEventType.Subscribe.Id };
            // A subscribe rule has no Parameter and still passes for a subscribe message.
            Assert.True(WeixinMPSubscriptionEventType.Subscribe.Test(subscribeRule, new SubscribeEventMessage()));
        }

        [Fact]
        public void TestThrowsOnAMessageOfTheWrongClass()
        {
            var clickRule = new WxmpSubscriptionEvent { Type = WeixinMPSubscriptionEventType.MenuClick.Id, Parameter = "news" };
            // Test casts the message to the class its rule type expects, so a message of another
            // class throws instead of giving false. The example avoids this by picking the type
            // with From first.
            Assert.Throws<InvalidCastException>(() => WeixinMPSubscriptionEventType.MenuClick.Test(clickRule, new ImageMessage()));
        }
    }
}
