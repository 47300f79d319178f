/*
 * Common base for the module's entities, giving each a long Id, CreatedAt and TenantId;
 * IWeixinMPDomain exposes Id and CreatedAt only.
 */
using System;
using Moonlit.Data;
using Moonlit.Domain;

namespace Sysato.Module.Common.Domain
{
    public class WeixinMPAggregateRoot : DomainEntity, IWeixinMPDomain, IEntity<long>
    {
        public long Id { get; set; }
        public DateTime CreatedAt { get; set; }
        public long TenantId { get; set; }
    }

    public interface IWeixinMPDomain
    {
        long Id { get; set; }
        DateTime CreatedAt { get; set; }
    }
}
