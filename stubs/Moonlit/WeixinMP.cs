/*
 * Stand-in for the Moonlit framework: the request messages an official account receives
 * (Moonlit.WeixinMP and Moonlit.WeixinMP.Messages). No message class derives from another.
 */
namespace Moonlit.WeixinMP
{
    public interface IRequestMessage
    {
    }
}

namespace Moonlit.WeixinMP.Messages
{
    public class TextMessage : IRequestMessage { public string Content { get; set; } }

    public class ImageMessage : IRequestMessage { }

    public class SubscribeEventMessage : IRequestMessage { }

    public class ClickEventMessage : IRequestMessage { public string EventKey { get; set; } }

    public class ViewEventMessage : IRequestMessage { public string EventKey { get; set; } }

    public class ScanCodePushEventMessage : IRequestMessage { public string EventKey { get; set; } }

    public class ScanCodeWaitMsgEventMessage : IRequestMessage { public string EventKey { get; set; } }

    public class PicSysPhotoEventMessage : IRequestMessage { public string EventKey { get; set; } }

    public class PicPhotoOrAlbumEventMessage : IRequestMessage { public string EventKey { get; set; } }

    public class PicWeixinEventMessage : IRequestMessage { public string EventKey { get; set; } }

    public class LocationSelectEventMessage : IRequestMessage { public string EventKey { get; set; } }

    public class ViewMiniProgramEventMessage : IRequestMessage { public string EventKey { get; set; } }
}
