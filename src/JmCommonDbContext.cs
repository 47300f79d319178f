/*
 * The module's Entity Framework Core context: maps accounts, menu rows and auto-reply rules, one
 * table each. The database provider is the caller's choice, through the options.
 */
using Microsoft.EntityFrameworkCore;
using Sysato.Module.Common.Domain;

namespace Sysato.Module.Common
{
    public class JmCommonDbContext : DbContext
    {
        public JmCommonDbContext(DbContextOptions<JmCommonDbContext> options) : base(options)
        {
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<WxmpAccount>();
            modelBuilder.Entity<WxmpMenuItem>();
            modelBuilder.Entity<WxmpSubscriptionEvent>();
        }
    }
}
