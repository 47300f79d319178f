/*
 * Runs the module as a caller would: opens wxmp.db (stocking it when new), prints the account's
 * menu, then answers one incoming message given on the command line with the rule that matches.
 */
using Microsoft.EntityFrameworkCore;
using Moonlit.Domain;
using Moonlit.WeixinMP;
using Moonlit.WeixinMP.Messages;
using Sysato.Module.Common;
using Sysato.Module.Common.Domain;
using Sysato.Module.Common.Enumerations;
using Sysato.TypeDescription;
using System;
using System.Linq;

// Opens or creates a SQLite file named wxmp.db in the working directory. The using var disposes
// the context when the top-level statements finish.
using var dbContext = new JmCommonDbContext(new DbContextOptionsBuilder<JmCommonDbContext>().UseSqlite("Data Source=wxmp.db").Options);
var repository = new JmCommonRepository(dbContext);
// EnsureCreated returns true only when it had to create the database, so the seed rows go in on
// the first run alone. An existing file keeps whatever rows it already holds.
if (dbContext.Database.EnsureCreated())
{
    var newAccount = new WxmpAccount { Name = "示例公众号", AppId = "wx0000000000000000", Token = "token", IsEnabled = true, CreatedAt = DateTime.Now };
    repository.Add(newAccount);
    // The menu rows and rules take newAccount.Id right after Add, so they rely on the account
    // having its key by then.
    repository.Add(new WxmpMenuItem { WxmpAccountId = newAccount.Id, Type = WxmpMenuItemType.Click.Id, Key = "news", Text = "最新消息", SortIndex = 1, IsEnabled = true });
    repository.Add(new WxmpMenuItem { WxmpAccountId = newAccount.Id, Type = WxmpMenuItemType.View.Id, Url = "https://example.com/", Text = "官网", SortIndex = 2, IsEnabled = true });
    // A mini-program row carries an AppId, a Path and a Url, unlike the click row, which uses only
    // Key, and the view row, which uses only Url.
    repository.Add(new WxmpMenuItem { WxmpAccountId = newAccount.Id, Type = WxmpMenuItemType.MiniProgram.Id, AppId = "wx1111111111111111", Path = "pages/index", Url = "https://example.com/", Text = "小程序", SortIndex = 3, IsEnabled = true });
    repository.Add(new WxmpSubscriptionEvent { AccountId = newAccount.Id, Type = WeixinMPSubscriptionEventType.Subscribe.Id, ReplyContent = "欢迎关注！", IsEnabled = true });
    repository.Add(new WxmpSubscriptionEvent { AccountId = newAccount.Id, Type = WeixinMPSubscriptionEventType.Text.Id, Parameter = "hello", ReplyContent = "你好！", IsEnabled = true });
    repository.Add(new WxmpSubscriptionEvent { AccountId = newAccount.Id, Type = WeixinMPSubscriptionEventType.MenuClick.Id, Parameter = "news", ReplyContent = "今日新闻", IsEnabled = true });
}

// First throws when the table has no account. Otherwise the lowest Id wins, which after seeding is
// the one account added above.
WxmpAccount account = repository.Query<WxmpAccount>().OrderBy(a => a.Id).First();
Console.WriteLine($"{account.Name} 菜单:");
foreach (WxmpMenuItem row in repository.Query<WxmpMenuItem>().Where(m => m.WxmpAccountId == account.Id).OrderBy(m => m.SortIndex))
{
    // FromId gives null for a stored Type that matches no instance, so such a row ends the run at
    // the next line.
    WxmpMenuItemType kind = Enumeration.FromId<WxmpMenuItemType>(row.Type);
    // The row becomes a menu button, and GetText reads the caption back from that button; the
    // seeded click row prints as "  click: 最新消息".
    Console.WriteLine($"  {kind.WeixinType}: {kind.GetText(kind.CreateMenuItem(row))}");
}

// The second argument is optional; without it, a text message's Content or an event's EventKey is
// null.
string argument = args.Length > 1 ? args[1] : null;
// No arguments, or a first word not listed below, leave message null, and the usage line is
// printed.
IRequestMessage message = args.Length == 0 ? null : args[0] switch
{
    "text" => new TextMessage { Content = argument },
    "image" => new ImageMessage(),
    "subscribe" => new SubscribeEventMessage(),
    "click" => new ClickEventMessage { EventKey = argument },
    "view" => new ViewEventMessage { EventKey = argument },
    _ => null
};
if (message == null)
{
    Console.WriteLine("usage: Example (text <content> | image | subscribe | click <key> | view <url>)");
    return;
}

WeixinMPSubscriptionEventType type = WeixinMPSubscriptionEventType.From(message);
// The account, enabled and type filters run in the database. AsEnumerable moves the rest into
// memory, so Test runs on each remaining rule in Id order and the first rule that passes is the
// answer. For example, "text hello" finds the seeded rule with Parameter "hello", while "text
// Hello" finds none.
WxmpSubscriptionEvent rule = repository.Query<WxmpSubscriptionEvent>()
    .Where(e => e.AccountId == account.Id && e.IsEnabled && e.Type == type.Id)
    .OrderBy(e => e.Id)
    .AsEnumerable()
    .FirstOrDefault(e => type.Test(e, message));
if (rule == null)
{
    Console.WriteLine("no rule matches");
    return;
}
// The rule's Type prints as its rule type's name rather than its number, through the formatter
// WxmpSubscriptionEvent sets up, as TypeDescriptorTests checks.
Console.WriteLine($"{new TypeDescriptor<WxmpSubscriptionEvent>().Format(rule, nameof(WxmpSubscriptionEvent.Type))}: {rule.ReplyContent}");
