/*
 * Stand-in for the Moonlit framework: the menu buttons of Moonlit.WeixinMP.Menu. Each keeps what
 * it is given; Text is the button's caption.
 */
namespace Moonlit.WeixinMP.Menu
{
    public abstract class WeixinMenuItemBase
    {
        protected WeixinMenuItemBase(string text)
        {
            Text = text;
        }

        public string Text { get; }
    }

    public class WeixinMenuClicked : WeixinMenuItemBase
    {
        public WeixinMenuClicked(string key, string text) : base(text) { Key = key; }
        public string Key { get; }
    }

    public class WeixinMenuScanCodePush : WeixinMenuItemBase
    {
        public WeixinMenuScanCodePush(string key, string text) : base(text) { Key = key; }
        public string Key { get; }
    }

    public class WeixinMenuScanCodeWaitMsg : WeixinMenuItemBase
    {
        public WeixinMenuScanCodeWaitMsg(string key, string text) : base(text) { Key = key; }
        public string Key { get; }
    }

    public class WeixinMenuPicSysPhoto : WeixinMenuItemBase
    {
        public WeixinMenuPicSysPhoto(string key, string text) : base(text) { Key = key; }
        public string Key { get; }
    }

    public class WeixinMenuPicPhotoOrAlbum : WeixinMenuItemBase
    {
        public WeixinMenuPicPhotoOrAlbum(string key, string text) : base(text) { Key = key; }
        public string Key { get; }
    }

    public class WeixinMenuPicWeixin : WeixinMenuItemBase
    {
        public WeixinMenuPicWeixin(string key, string text) : base(text) { Key = key; }
        public string Key { get; }
    }

    public class WeixinMenuLoccationSelect : WeixinMenuItemBase
    {
        public WeixinMenuLoccationSelect(string key, string text) : base(text) { Key = key; }
        public string Key { get; }
    }

    public class WeixinMenuView : WeixinMenuItemBase
    {
        public WeixinMenuView(string url, string text) : base(text) { Url = url; }
        public string Url { get; }
    }

    public class WeixinMenuMiniProgram : WeixinMenuItemBase
    {
        public WeixinMenuMiniProgram(string appId, string pagePath, string url, string text) : base(text)
        {
            AppId = appId;
            PagePath = pagePath;
            Url = url;
        }

        public string AppId { get; }
        public string PagePath { get; }
        public string Url { get; }
    }
}
