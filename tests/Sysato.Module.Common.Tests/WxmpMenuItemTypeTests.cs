/*
 * Tests of turning stored menu rows into menu buttons and reading their captions back.
 */
using Moonlit.Domain;
using Moonlit.WeixinMP.Menu;
using Sysato.Module.Common.Domain;
using Sysato.Module.Common.Enumerations;
using System;
using Xunit;

namespace Sysato.Module.Common.Tests
{
    public class WxmpMenuItemTypeTests
    {
        [Fact]
        public void AKeyKindCopiesKeyAndText()
        {
            // The row also carries a Url, which a click button has no place for; only Key and Text
            // reach it.
            var row = new WxmpMenuItem { Type = WxmpMenuItemType.Click.Id, Key = "news", Text = "最新消息", Url = "https://example.com/" };
            WxmpMenuItemType kind = Enumeration.FromId<WxmpMenuItemType>(row.Type);

            // IsType both checks the button's class and casts it for the asserts that follow.
            var button = Assert.IsType<WeixinMenuClicked>(kind.CreateMenuItem(row));

            // WeixinType is the kind's Weixin type string, here "click".
            Assert.Equal("click", kind.WeixinType);
            Assert.Equal("news", button.Key);
            Assert.Equal("最新消息", kind.GetText(button));
        }

        [Fact]
        public void ViewAndMiniProgramCopyTheirLinks()
        {
            // The row has no Type because each kind is called directly. One row therefore feeds
            // both kinds, and neither uses its Key.
            var row = new WxmpMenuItem { Key = "unused", Text = "官网", Url = "https://example.com/", AppId = "wx123", Path = "pages/index" };

            var view = Assert.IsType<WeixinMenuView>(WxmpMenuItemType.View.CreateMenuItem(row));
            Assert.Equal("https://example.com/", view.Url);
            Assert.Equal("官网", WxmpMenuItemType.View.GetText(view));

            var miniProgram = Assert.IsType<WeixinMenuMiniProgram>(WxmpMenuItemType.MiniProgram.CreateMenuItem(row));
            Assert.Equal("wx123", miniProgram.AppId);
            Assert.Equal("pages/index", miniProgram.PagePath);
            Assert.Equal("https://example.com/", miniProgram.Url);
            Assert.Equal("官网", WxmpMenuItemType.MiniProgram.GetText(miniProgram));
        }

        [Fact]
        public void TheBaseKindCreatesNothingAndGivesAPlaceholder()
        {
            // A kind built with the public constructor, rather than one of the defined instances,
            // has only the base behaviour.
            var baseKind = new WxmpMenuItemType(99, "other", "other");

            // The base CreateMenuItem makes no button and throws NotSupportedException.
            Assert.Throws<NotSupportedException>(() => baseKind.CreateMenuItem(new WxmpMenuItem()));
            // The base GetText returns fixed placeholder text whatever the button, not the
            // button's caption.
            Assert.Equal("WxmpMenuItemType 未实现", baseKind.GetText(new WeixinMenuView("https://example.com/", "官网")));
        }
    }
}
