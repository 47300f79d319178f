/*
 * Holds one official account's display name, AppId, secret, token and the cached access token with
 * its expiry time, plus an enabled flag; Id, CreatedAt and TenantId come from
 * WeixinMPAggregateRoot. A null AccessTokenExpireAt means no expiry has been stored, and the class
 * itself never refreshes or checks the token.
 */
using System;
using Sysato.TypeDescription;
using Sysato.Module.Common.Enumerations;
using System.Linq.Expressions;

namespace Sysato.Module.Common.Domain
{
    public class WxmpAccount : WeixinMPAggregateRoot
    {
        /// <summary>
        /// 显示名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// AppId
        /// </summary>
        public string AppId { get; set; }

        /// <summary>
        /// AppSecret
        /// </summary>
        public string Secret { get; set; }

        /// <summary>
        /// Token
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// AccToken
        /// </summary>
        public string AccessToken { get; set; }

        /// <summary>
        /// 令牌过期时间
        /// </summary>
        public DateTime? AccessTokenExpireAt { get; set; }

        /// <summary>
        /// 是否可用
        /// </summary>
        public bool IsEnabled { get; set; }

    }
}
