/*
 * Generic storage interfaces for the module's entities: IJmCommonRepository adds, deletes and
 * queries, while IJmCommonSearchDb only returns queries, each limited to types derived from
 * WeixinMPAggregateRoot. JmCommonRepository implements both over JmCommonDbContext.
 */
using Microsoft.EntityFrameworkCore;
using Sysato.Module.Common.Domain;
using Moonlit.Data;
using System.Linq;


namespace Sysato.Module.Common
{
    public interface IJmCommonRepository
    {
        void Add<T>(T entity) where T : WeixinMPAggregateRoot, IEntity<long>, IWeixinMPDomain;
        IQueryable<T> Query<T>() where T : WeixinMPAggregateRoot, IEntity<long>, IWeixinMPDomain;
        void Delete<T>(T entity) where T : WeixinMPAggregateRoot, IEntity<long>, IWeixinMPDomain;
    }

    public interface IJmCommonSearchDb
    {
        IQueryable<T> GetQuery<T>() where T : WeixinMPAggregateRoot;
    }

    public class JmCommonRepository : IJmCommonRepository, IJmCommonSearchDb
    {
        private readonly DbContext _dbContext;

        public JmCommonRepository(JmCommonDbContext dbContext)
        {
            _dbContext = dbContext;
        }

        /// <summary>
        /// Adds the entity and saves at once, so its Id is set on return.
        /// </summary>
        public void Add<T>(T entity) where T : WeixinMPAggregateRoot, IEntity<long>, IWeixinMPDomain
        {
            _dbContext.Set<T>().Add(entity);
            _dbContext.SaveChanges();
        }

        public IQueryable<T> Query<T>() where T : WeixinMPAggregateRoot, IEntity<long>, IWeixinMPDomain
        {
            return _dbContext.Set<T>();
        }

        /// <summary>
        /// Deletes the entity and saves at once.
        /// </summary>
        public void Delete<T>(T entity) where T : WeixinMPAggregateRoot, IEntity<long>, IWeixinMPDomain
        {
            _dbContext.Set<T>().Remove(entity);
            _dbContext.SaveChanges();
        }

        public IQueryable<T> GetQuery<T>() where T : WeixinMPAggregateRoot
        {
            return _dbContext.Set<T>();
        }
    }
}
