/*
 * Describes each kind of WeChat menu button and converts stored WxmpMenuItem rows into the
 * platform's menu item objects. Each kind is a nested subclass registered as a static instance
 * with an id from 1 to 9, a display name and the platform's type string such as "click" or "view".
 * CreateMenuItem builds the platform object from the row's fields, and GetText reads the button
 * caption back from such an object; the base class versions throw or return a placeholder, so only
 * the nested kinds do real work.
 */
using Sysato.Module.Common.Domain;
using Moonlit;
using Moonlit.Domain;
using Moonlit.WeixinMP;
using Moonlit.WeixinMP.Menu;
using System;
namespace Sysato.Module.Common.Enumerations
{
    [TypeAlias("WxmpMenuItemType")]
    public class WxmpMenuItemType : Enumeration
    {
        /// <summary>
        /// Type string the platform uses for this button kind, exposed read-only through
        /// WeixinType; set once in the constructor.
        /// </summary>
        private readonly string _weixinType;
        public WxmpMenuItemType(int id, string name, string weixinType) : base(id, name) {
            _weixinType = weixinType;
        }

        public string WeixinType => _weixinType;

        /// <summary>
        /// Base version throws NotSupportedException; every nested kind overrides it, so the call
        /// only fails on an instance of WxmpMenuItemType itself or of a subclass that does not
        /// override it.
        /// </summary>
        public virtual WeixinMenuItemBase CreateMenuItem(WxmpMenuItem wxMenuItem) {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Fallback returns the runtime class name followed by a fixed suffix instead of throwing,
        /// so a kind without an override still yields a string.
        /// </summary>
        public virtual string GetText(WeixinMenuItemBase menuItem) {
            return this.GetType().Name + " 未实现";
        }

        /// <summary>
        /// Each static field is created from its nested subclass, so calling CreateMenuItem or
        /// GetText on, for example, Click dispatches to WxMenuItemClickType's overrides.
        /// </summary>
        public static WxmpMenuItemType Click = new WxMenuItemClickType();

        public static WxmpMenuItemType View = new WxMenuItemViewType();

        public static WxmpMenuItemType ScancodePush = new WxMenuItemScancodePushType();

        public static WxmpMenuItemType ScancodeWaitmsg = new WxMenuItemScancodeWaitmsgType();

        public static WxmpMenuItemType PicSysphoto = new WxMenuItemPicSysphotoType();

        public static WxmpMenuItemType PicPhotoOrAlbum = new WxMenuItemPicPhotoOrAlbumType();

        public static WxmpMenuItemType PicWeixin = new WxMenuItemPicWeixinType();

        public static WxmpMenuItemType LocationSelect = new WxMenuItemLocationSelectType();

        public static WxmpMenuItemType MiniProgram = new WxMenuItemMiniProgramType();

        public class WxMenuItemClickType : WxmpMenuItemType
        {
            public WxMenuItemClickType() : base(1, "点击菜单拉取消息时的事件推送", "click") { }
            /// <summary>
            /// Key-based kinds (click, scan, photo and location buttons) copy only Key and Text;
            /// Url, Path and AppId on the row are ignored.
            /// </summary>
            public override WeixinMenuItemBase CreateMenuItem(WxmpMenuItem wxMenuItem) {
                return new WeixinMenuClicked(wxMenuItem.Key, wxMenuItem.Text);
            }

            /// <summary>
            /// GetText casts to the platform class this kind creates, so passing an object built by
            /// another kind throws InvalidCastException.
            /// </summary>
            public override string GetText(WeixinMenuItemBase menuItem) {
                return ((WeixinMenuClicked)menuItem).Text;
            }
        }

        public class WxMenuItemViewType : WxmpMenuItemType
        {
            public WxMenuItemViewType() : base(2, "点击菜单跳转链接时的事件推送", "view") { }
            public override string GetText(WeixinMenuItemBase menuItem) {
                return ((WeixinMenuView)menuItem).Text;
            }
            /// <summary>
            /// View buttons take Url instead of Key, so a row of this kind needs Url set.
            /// </summary>
            public override WeixinMenuItemBase CreateMenuItem(WxmpMenuItem wxMenuItem) {
                return new WeixinMenuView(wxMenuItem.Url, wxMenuItem.Text);
            }
        }

        public class WxMenuItemScancodePushType : WxmpMenuItemType
        {
            public WxMenuItemScancodePushType() : base(3, "扫码推事件的事件推送", "scancode_push") { }
            public override WeixinMenuItemBase CreateMenuItem(WxmpMenuItem wxMenuItem) {
                return new WeixinMenuScanCodePush(wxMenuItem.Key, wxMenuItem.Text);
            }

            public override string GetText(WeixinMenuItemBase menuItem) {
                return ((WeixinMenuScanCodePush)menuItem).Text;
            }
        }

        public class WxMenuItemScancodeWaitmsgType : WxmpMenuItemType
        {
            /// <summary>
            /// Ids here run 1 to 9 in declaration order, unlike WeixinMPSubscriptionEventType,
            /// whose menu event ids start at 11.
            /// </summary>
            public WxMenuItemScancodeWaitmsgType() : base(4, "扫码推事件且弹出“消息接收中”提示框的事件推送", "scancode_waitmsg") { }
            public override WeixinMenuItemBase CreateMenuItem(WxmpMenuItem wxMenuItem) {
                return new WeixinMenuScanCodeWaitMsg(wxMenuItem.Key, wxMenuItem.Text);
            }

            public override string GetText(WeixinMenuItemBase menuItem) {
                return ((WeixinMenuScanCodeWaitMsg)menuItem).Text;
            }
        }

        public class WxMenuItemPicSysphotoType : WxmpMenuItemType
        {
            public WxMenuItemPicSysphotoType() : base(5, "弹出系统拍照发图的事件推送", "pic_sysphoto") { }
            public override WeixinMenuItemBase CreateMenuItem(WxmpMenuItem wxMenuItem) {
                return new WeixinMenuPicSysPhoto(wxMenuItem.Key, wxMenuItem.Text);
            }

            public override string GetText(WeixinMenuItemBase menuItem) {
                return ((WeixinMenuPicSysPhoto)menuItem).Text;
            }
        }

        public class WxMenuItemPicPhotoOrAlbumType : WxmpMenuItemType
        {
            public WxMenuItemPicPhotoOrAlbumType() : base(6, "弹出拍照或者相册发图的事件推送","pic_photo_or_album") { }
            public override WeixinMenuItemBase CreateMenuItem(WxmpMenuItem wxMenuItem) {
                return new WeixinMenuPicPhotoOrAlbum(wxMenuItem.Key, wxMenuItem.Text);
            }

            public override string GetText(WeixinMenuItemBase menuItem) {
                return ((WeixinMenuPicPhotoOrAlbum)menuItem).Text;
            }
        }

        public class WxMenuItemPicWeixinType : WxmpMenuItemType
        {
            public WxMenuItemPicWeixinType() : base(7, "弹出微信相册发图器的事件推送", "pic_weixin") { }
            public override WeixinMenuItemBase CreateMenuItem(WxmpMenuItem wxMenuItem) {
                return new WeixinMenuPicWeixin(wxMenuItem.Key, wxMenuItem.Text);
            }

            public override string GetText(WeixinMenuItemBase menuItem) {
                return ((WeixinMenuPicWeixin)menuItem).Text;
            }
        }

        public class WxMenuItemLocationSelectType : WxmpMenuItemType
        {
            public WxMenuItemLocationSelectType() : base(8, "弹出地理位置选择器的事件推送", "location_select") { }
            public override WeixinMenuItemBase CreateMenuItem(WxmpMenuItem wxMenuItem) {
                return new WeixinMenuLoccationSelect(wxMenuItem.Key, wxMenuItem.Text);
            }

            public override string GetText(WeixinMenuItemBase menuItem) {
                return ((WeixinMenuLoccationSelect)menuItem).Text;
            }
        }
        public class WxMenuItemMiniProgramType : WxmpMenuItemType
        {
            public WxMenuItemMiniProgramType() : base(9, "跳转到小程序", "miniprogram") { }
            public override WeixinMenuItemBase CreateMenuItem(WxmpMenuItem wxMenuItem) {
                // Mini program buttons are the only kind that reads four fields: AppId, Path, Url
                // and Text, passed in that order.
                return new WeixinMenuMiniProgram(wxMenuItem.AppId,wxMenuItem.Path, wxMenuItem.Url, wxMenuItem.Text);
            }

            public override string GetText(WeixinMenuItemBase menuItem) {
                return ((WeixinMenuMiniProgram)menuItem).Text ;
            }
        }

    }
}
