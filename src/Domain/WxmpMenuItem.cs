using Moonlit.WeixinMP.Menu;

namespace Sysato.Module.Common.Domain
{
    /// <summary>
    /// 微信公众号菜单项目
    /// </summary>
    public class WxmpMenuItem : WeixinMPAggregateRoot
    {
        /// <summary>
        /// 关联上级ID
        /// </summary>
        public long ParentId { get; set; }

        /// <summary>
        /// 微信Account
        /// </summary>
        public long WxmpAccountId { get; set; }

        /// <summary>
        /// 菜单项类型
        /// </summary>
        public int Type { get; set; }

        /// <summary>
        /// 是否可用
        /// </summary>
        public bool IsEnabled { get; set; }

        /// <summary>
        /// 小程序路径
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// 链接URL
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// 菜单排序索引
        /// </summary>
        public int SortIndex { get; set; }

        /// <summary>
        /// 菜单显示名
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// 微信小程序AppId
        /// </summary>
        public string AppId { get; set; }

        /// <summary>
        /// 菜单的KEY
        /// </summary>
        public string Key { get; set; }
    }
}
