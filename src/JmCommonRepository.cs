/*
 * Generic storage interfaces for the module's entities: IJmCommonRepository adds, deletes and
 * queries, while IJmCommonSearchDb only returns queries, each limited to types derived from
 * WeixinMPAggregateRoot.
 */
using Sysato.Module.Common.Domain;
using Moonlit.Data;
using System.Linq;


namespace Sysato.Module.Common
{
    public interface IJmCommonRepository
    {
        void Add<T>(T entity) where T : WeixinMPAggregateRoot, IEntity<long>, IWeixinMPDomain;
        IQueryable<T> Query<T>() where T : WeixinMPAggregateRoot, IEntity<long>, IWeixinMPDomain;
        void Delete<T>(T wxMpMenuItem) where T : WeixinMPAggregateRoot, IEntity<long>, IWeixinMPDomain;
    }

    public interface IJmCommonSearchDb
    {
        IQueryable<T> GetQuery<T>() where T : WeixinMPAggregateRoot;
    }
}
