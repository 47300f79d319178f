/*
 * Maps an incoming WeChat request message to one of a fixed set of rule types and checks whether a
 * stored rule matches that message. From picks the type by testing the message's runtime class,
 * and Test then runs that type's predicate against a WxmpSubscriptionEvent, usually comparing the
 * event's Parameter with the message's text or EventKey. Each predicate casts the message to one
 * concrete message class, so Test must receive a message of the class that From maps to that type.
 */
using Sysato.Module.Common.Domain;
using Moonlit;
using Moonlit.Domain;
using Moonlit.WeixinMP;
using Moonlit.WeixinMP.Messages;
using System;

namespace Sysato.Module.Common.Enumerations
{
    /// <summary>
    /// 微信公众号订阅事件类型
    /// </summary>
    [TypeAlias("WeixinMPSubscriptionEventType")]
    public class WeixinMPSubscriptionEventType : Enumeration
    {
        /// <summary>
        /// Predicate supplied per instance; it receives the stored rule first and the message
        /// second. Subscribe and Image pass (e, m) =&gt; true, so any rule of those types matches
        /// every message of that kind.
        /// </summary>
        private readonly Func<WxmpSubscriptionEvent, IRequestMessage, bool> _test;
        public WeixinMPSubscriptionEventType(int id, string name, Func<WxmpSubscriptionEvent, IRequestMessage, bool> test)
            : base(id, name)
        {
            _test = test;
        }

        /// <summary>
        /// Returns null when the message is of none of the listed classes, so callers must check
        /// for null before calling Test. For example a TextMessage gives Text (id 2) and a
        /// ClickEventMessage gives MenuClick (id 11).
        /// </summary>
        public static WeixinMPSubscriptionEventType From(IRequestMessage requestMessage)
        {
            // The checks run in this order and the first type test that succeeds wins, so if one
            // message class derives from another listed later, the earlier branch takes it.
            if (requestMessage is TextMessage)
            {
                return Text;
            }
            else if (requestMessage is ImageMessage)
            {
                return Image;
            }
            else if (requestMessage is SubscribeEventMessage)
            {
                return Subscribe;
            }
            else if (requestMessage is ClickEventMessage)
            {
                return MenuClick;
            }
            else if (requestMessage is ViewEventMessage)
            {
                return MenuView;
            }
            else if (requestMessage is ScanCodePushEventMessage)
            {
                return MenuScancodePush;
            }
            else if (requestMessage is ScanCodeWaitMsgEventMessage)
            {
                return MenuScanCodeWaitMsg;
            }
            else if (requestMessage is PicSysPhotoEventMessage)
            {
                return MenuPicSysPhoto;
            }
            else if (requestMessage is PicPhotoOrAlbumEventMessage)
            {
                return MenuPicPhotoOrAlbum;
            }
            else if (requestMessage is PicWeixinEventMessage)
            {
                return MenuPicWeixin;
            }
            else if (requestMessage is LocationSelectEventMessage)
            {
                return MenuLocationSelect;
            }
            else if (requestMessage is ViewMiniProgramEventMessage)
            {
                return MenuViewMiniProgram;
            }
            // Any other message ends here with null.
            return null;
        }

        /// <summary>
        /// Delegates to the predicate. The predicates use explicit casts, so passing an
        /// ImageMessage to MenuClick.Test throws InvalidCastException; matching is an exact string
        /// == comparison, so with Parameter "hello" a text "Hello" does not match, while a null
        /// Parameter matches only a null Content or EventKey.
        /// </summary>
        public bool Test(WxmpSubscriptionEvent subscriptionEvent, IRequestMessage message)
        {
            return _test(subscriptionEvent, message);
        }

        /// <summary>
        /// 客户关注公众号
        /// </summary>
        public static WeixinMPSubscriptionEventType Subscribe = new(1, "关注事件", (e, m) => true);

        /// <summary>
        /// 客户发送指定内容
        /// </summary>
        public static WeixinMPSubscriptionEventType Text = new(2, "客户发送内容", (e, m) => ((TextMessage)m).Content == e.Parameter);

        /// <summary>
        /// 客户发送图片消息
        /// </summary>
        public static WeixinMPSubscriptionEventType Image = new(3, "图片消息", (e, m) => true);

        /// <summary>
        /// 点击菜单拉取消息时的事件推送
        /// </summary>
        public static WeixinMPSubscriptionEventType MenuClick = new(11, "点击菜单拉取消息时的事件推送", (e, m) => ((ClickEventMessage)m).EventKey == e.Parameter);

        /// <summary>
        /// 点击菜单跳转链接时的事件推送
        /// </summary>
        public static WeixinMPSubscriptionEventType MenuView = new(12, "点击菜单跳转链接时的事件推送", (e, m) => ((ViewEventMessage)m).EventKey == e.Parameter);

        /// <summary>
        /// 点击菜单扫码推事件的事件推送
        /// </summary>
        public static WeixinMPSubscriptionEventType MenuScancodePush = new(13, "点击菜单扫码推事件的事件推送", (e, m) => ((ScanCodePushEventMessage)m).EventKey == e.Parameter);

        /// <summary>
        /// 点击菜单扫码推事件且弹出“消息接收中”提示框的事件推送
        /// </summary>
        public static WeixinMPSubscriptionEventType MenuScanCodeWaitMsg = new(14, "点击菜单扫码推事件且弹出“消息接收中”提示框的事件推送", (e, m) => ((ScanCodeWaitMsgEventMessage)m).EventKey == e.Parameter);

        /// <summary>
        /// 弹出系统拍照发图的事件推送
        /// </summary>
        public static WeixinMPSubscriptionEventType MenuPicSysPhoto = new(15, "弹出系统拍照发图的事件推送", (e, m) => ((PicSysPhotoEventMessage)m).EventKey == e.Parameter);

        /// <summary>
        /// 弹出拍照或者相册发图的事件推送
        /// </summary>
        public static WeixinMPSubscriptionEventType MenuPicPhotoOrAlbum = new(16, "弹出拍照或者相册发图的事件推送", (e, m) => ((PicPhotoOrAlbumEventMessage)m).EventKey == e.Parameter);

        /// <summary>
        /// 弹出微信相册发图器的事件推送
        /// </summary>
        public static WeixinMPSubscriptionEventType MenuPicWeixin = new(17, "弹出微信相册发图器的事件推送", (e, m) => ((PicWeixinEventMessage)m).EventKey == e.Parameter);

        /// <summary>
        /// 弹出地理位置选择器的事件推送
        /// </summary>
        public static WeixinMPSubscriptionEventType MenuLocationSelect = new(18, "弹出地理位置选择器的事件推送", (e, m) => ((LocationSelectEventMessage)m).EventKey == e.Parameter);

        /// <summary>
        /// 点击菜单跳转小程序的事件推送
        /// </summary>
        public static WeixinMPSubscriptionEventType MenuViewMiniProgram = new(19, "点击菜单跳转小程序的事件推送", (e, m) => ((ViewMiniProgramEventMessage)m).EventKey == e.Parameter);
    }
}
