/*
 * Tests of storing, finding and deleting the module's entities through SQLite.
 */
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Sysato.Module.Common.Domain;
using Sysato.Module.Common.Enumerations;
using System.Linq;
using Xunit;

namespace Sysato.Module.Common.Tests
{
    public class JmCommonRepositoryTests
    {
        [Fact]
        public void StoresFindsAndDeletesEntities()
        {
            // An in-memory SQLite database lasts only while its connection stays open. The test
            // therefore opens the connection itself and hands it to the context, and the data goes
            // when the connection is disposed.
            using var connection = new SqliteConnection("Data Source=:memory:");
            connection.Open();
            using var dbContext = new JmCommonDbContext(new DbContextOptionsBuilder<JmCommonDbContext>().UseSqlite(connection).Options);
            // The in-memory database starts empty, so the tables must be created before any Add.
            dbContext.Database.EnsureCreated();
            var repository = new JmCommonRepository(dbContext);

            var account = new WxmpAccount { Name = "示例公众号", AppId = "wx123", IsEnabled = true };
            // The menu row and the rule below take account.Id right after Add, so they depend on
            // the account having its key by then.
            repository.Add(account);
            repository.Add(new WxmpMenuItem { WxmpAccountId = account.Id, Type = WxmpMenuItemType.Click.Id, Key = "news", Text = "最新消息" });
            repository.Add(new WxmpSubscriptionEvent { AccountId = account.Id, Type = WeixinMPSubscriptionEventType.Text.Id, Parameter = "hello", ReplyContent = "你好" });

            Assert.Equal("示例公众号", repository.Query<WxmpAccount>().Single(a => a.AppId == "wx123").Name);
            // Both Query and GetQuery are used, so the test checks that each of them reaches the
            // stored rows.
            Assert.Equal("news", repository.GetQuery<WxmpMenuItem>().Single(m => m.WxmpAccountId == account.Id).Key);
            WxmpSubscriptionEvent rule = repository.Query<WxmpSubscriptionEvent>().Single(e => e.Parameter == "hello");
            Assert.Equal("你好", rule.ReplyContent);

            repository.Delete(rule);

            // An empty result here depends on Delete having removed the rule from the database
            // itself.
            Assert.Empty(repository.GetQuery<WxmpSubscriptionEvent>().Where(e => e.AccountId == account.Id));
        }
    }
}
