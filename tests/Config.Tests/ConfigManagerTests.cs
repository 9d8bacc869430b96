using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using TaldaTec.TorlaNor.Config;
using Xunit;

// The config manager is a process-wide singleton over the users folder beside the assembly:
// these tests share it, so they run one after another and remove what they add.
[Collection("ConfigManager")]
public class ConfigManagerTests
{
    private static TorlaNorDomainXML AddDomain(TorlaNorConfigManager cm, string name)
    {
        TorlaNorDomainXML domain = new TorlaNorDomainXML(name);
        Assert.True(cm.AddDomain(domain));
        Assert.True(domain.Save());
        return domain;
    }

    [Fact]
    public void DomainUserAuthenticateAndSettingSurvivesReload()
    {
        TorlaNorConfigManager cm = TorlaNorConfigManager.Instance;
        try
        {
            TorlaNorDomainXML domain = AddDomain(cm, "one.test");
            TorlaNorUser user = new TorlaNorUser("ann");
            user.Password = "s3cret";
            Assert.True(domain.AddUser(user));
            Assert.True(domain.Save());

            Assert.True(cm.Authenticate("ann@one.test", "s3cret"));
            Assert.False(cm.Authenticate("ann@one.test", "wrong"));
            Assert.Same(user, cm.GetUser("ann@one.test"));

            cm.Settings.GetSettingField<string>("Misc Host Name").SettingValue = "mail.one.test";
            Assert.True(cm.Settings.Save());

            string file = Path.Combine(cm.UsersDirectory, "Setting.xml");
            Assert.Contains("mail.one.test", File.ReadAllText(file));
            cm.Settings.GetSettingField<string>("Misc Host Name").SettingValue = "changed";
            Assert.True(cm.Settings.LoadFromFile(file));
            Assert.Equal("mail.one.test", cm.Settings.GetSettingField<string>("Misc Host Name").EffectiveValue);

            TorlaNorDomainXML reloaded = TorlaNorDomainXML.LoadFromFile(Path.Combine(cm.UsersDirectory, "one.test"));
            Assert.True(reloaded.Authenticate("ann@one.test", "s3cret"));
        }
        finally
        {
            cm.DeleteDomain("one.test");
        }
    }

    [Fact]
    public void DefaultLicenceRefusesFourthDomainAndEleventhUser()
    {
        TorlaNorConfigManager cm = TorlaNorConfigManager.Instance;
        Assert.Equal(0, cm.NoOfDomains);
        try
        {
            TorlaNorDomainXML first = AddDomain(cm, "d1.test");
            AddDomain(cm, "d2.test");
            AddDomain(cm, "d3.test");
            InvalidOperationException refused = Assert.Throws<InvalidOperationException>(() => cm.AddDomain(new TorlaNorDomainXML("d4.test")));
            Assert.Equal(TorlaNorDomainBase.DOMAIN_LIMIT_EXCEPTION, refused.Message);

            for (int i = 0; i < 10; i++)
            {
                Assert.True(first.AddUser(new TorlaNorUser("u" + i)));
            }
            Assert.Throws<InvalidOperationException>(() => first.AddUser(new TorlaNorUser("u10")));
            Assert.Equal(10, cm.NoOfUsers);
        }
        finally
        {
            cm.DeleteDomain("d1.test");
            cm.DeleteDomain("d2.test");
            cm.DeleteDomain("d3.test");
        }
    }

    [Fact]
    public void SortedDomainListLeavesTheManagersOrderAlone()
    {
        TorlaNorConfigManager cm = TorlaNorConfigManager.Instance;
        try
        {
            AddDomain(cm, "zz.test");
            AddDomain(cm, "aa.test");
            Assert.Equal(new[] { "aa.test", "zz.test" }, cm.GetDomain(TorlaNorDomainBase.SortBy.DomainName, SortingDirection.Ascending).Select(d => d.DomainName));
            Assert.Equal(new[] { "zz.test", "aa.test" }, cm.GetDomain().Select(d => d.DomainName));
        }
        finally
        {
            cm.DeleteDomain("zz.test");
            cm.DeleteDomain("aa.test");
        }
    }

    [Fact]
    public void DeletedUsersAreLeftInNoGroupHierarchy()
    {
        TorlaNorConfigManager cm = TorlaNorConfigManager.Instance;
        try
        {
            TorlaNorDomainXML domain = AddDomain(cm, "h.test");
            TorlaNorGroupHierarchy sales = new TorlaNorGroupHierarchy("sales"), staff = new TorlaNorGroupHierarchy("staff");
            Assert.True(domain.AddGroupHierarchy(sales) && domain.AddGroupHierarchy(staff));
            TorlaNorUser ann = new TorlaNorUser("ann"), bob = new TorlaNorUser("bob");
            Assert.True(domain.AddUser(ann) && domain.AddUser(bob));
            Assert.True(sales.AddUser(ann) && staff.AddUser(ann) && sales.AddUser(bob));

            Assert.True(domain.DeleteUser("bob"));
            Assert.Equal(new[] { "ann" }, sales.GetUsers().Select(u => u.AccountName));
            domain.DeleteAllUsers();
            Assert.Empty(ann.GroupHierarchies);
            Assert.Empty(sales.GetUsers());
            Assert.Empty(staff.GetUsers());
        }
        finally
        {
            cm.DeleteDomain("h.test");
        }
    }

    [Fact]
    public void AllFieldsSearchesPassOverAMissingNameOrDescription()
    {
        TorlaNorConfigManager cm = TorlaNorConfigManager.Instance;
        try
        {
            TorlaNorDomainXML domain = AddDomain(cm, "find.test");
            TorlaNorUser ann = new TorlaNorUser("ann"), bob = new TorlaNorUser("bob");
            ann.LastName = "Smith";
            bob.FirstName = "Sam";
            Assert.True(domain.AddUser(ann) && domain.AddUser(bob));
            Assert.Equal(new[] { "ann", "bob" }, domain.GetUser(TorlaNorDomainBase.GetUserBy.AllFields, TorlaNorDomainBase.MatchingCondition.Beginning, "s").Select(u => u.AccountName));
            Assert.Equal(new[] { "bob" }, domain.GetUser(TorlaNorDomainBase.GetUserBy.AllFields, TorlaNorDomainBase.MatchingCondition.Exact, "sam").Select(u => u.AccountName));

            Assert.True(domain.AddAlias(new TorlaNorAlias("sales", new List<string> { "ann" })) && domain.AddAlias(new TorlaNorAlias("team", new List<string>(), "Support")));
            Assert.Equal(new[] { "sales", "team" }, domain.GetAlias(TorlaNorDomainBase.GetAliasBy.AllFields, TorlaNorDomainBase.MatchingCondition.Anywhere, "s").Select(a => a.AliasName));
            Assert.Equal(new[] { "sales" }, domain.GetAlias(TorlaNorDomainBase.GetAliasBy.AllFields, TorlaNorDomainBase.MatchingCondition.Exact, "ann").Select(a => a.AliasName));
        }
        finally
        {
            cm.DeleteDomain("find.test");
        }
    }

    [Fact]
    public void DeletingAGroupPolicyWithItsChildrenDeletesEveryDepthBelowIt()
    {
        TorlaNorConfigManager cm = TorlaNorConfigManager.Instance;
        try
        {
            TorlaNorDomainXML domain = AddDomain(cm, "gp.test");
            TorlaNorGroupPolicy a = new TorlaNorGroupPolicy("a"), b = new TorlaNorGroupPolicy("b"), c = new TorlaNorGroupPolicy("c"), d = new TorlaNorGroupPolicy("d");
            Assert.True(domain.AddGroupPolicy(a) && domain.AddGroupPolicy(b, "a") && domain.AddGroupPolicy(c, "b") && domain.AddGroupPolicy(d, "c"));
            TorlaNorUser ann = new TorlaNorUser("ann");
            Assert.True(domain.AddUser(ann) && c.AddUser(ann));

            Assert.True(domain.DeleteGroupPolicy("a", true));
            Assert.Equal(0, domain.NoOfGroupPolicies);
            Assert.Null(ann.GroupPolicy);
            Assert.Same(domain.Settings, ann.Settings.Parent);
        }
        finally
        {
            cm.DeleteDomain("gp.test");
        }
    }

    [Fact]
    public void DeletingAGroupPolicyButNotItsChildrenLeavesThemTopLevelOverAReload()
    {
        TorlaNorConfigManager cm = TorlaNorConfigManager.Instance;
        try
        {
            TorlaNorDomainXML domain = AddDomain(cm, "gk.test");
            TorlaNorGroupPolicy a = new TorlaNorGroupPolicy("a"), b = new TorlaNorGroupPolicy("b");
            Assert.True(domain.AddGroupPolicy(a) && domain.AddGroupPolicy(b, "a"));
            TorlaNorUser ann = new TorlaNorUser("ann");
            Assert.True(domain.AddUser(ann) && b.AddUser(ann));

            Assert.True(domain.DeleteGroupPolicy("a", false));
            Assert.True(domain.Save());
            TorlaNorGroupPolicy kept = TorlaNorDomainXML.LoadFromFile(Path.Combine(cm.UsersDirectory, "gk.test")).GetGroupPolicy("b");
            Assert.NotNull(kept);
            Assert.Null(kept.Parent);
            Assert.Equal(new[] { "ann" }, kept.GetUsers().Select(u => u.AccountName));
        }
        finally
        {
            cm.DeleteDomain("gk.test");
        }
    }

    [Fact]
    public void DeletingAGroupHierarchyDeletesEveryDepthBelowIt()
    {
        TorlaNorConfigManager cm = TorlaNorConfigManager.Instance;
        try
        {
            TorlaNorDomainXML domain = AddDomain(cm, "gh.test");
            TorlaNorGroupHierarchy a = new TorlaNorGroupHierarchy("a"), b = new TorlaNorGroupHierarchy("b"), c = new TorlaNorGroupHierarchy("c");
            Assert.True(domain.AddGroupHierarchy(a) && domain.AddGroupHierarchy(b, "a") && domain.AddGroupHierarchy(c, "a/b"));
            TorlaNorUser ann = new TorlaNorUser("ann");
            Assert.True(domain.AddUser(ann) && c.AddUser(ann));

            Assert.True(domain.DeleteGroupHierarchy("a"));
            Assert.Equal(0, domain.NoOfGroupHierarchies);
            Assert.Empty(ann.GroupHierarchies);
        }
        finally
        {
            cm.DeleteDomain("gh.test");
        }
    }

    [Fact]
    public void GroupPoliciesAndHierarchiesListedBeforeTheirParentsAllLoad()
    {
        // c's parent b and d's parent a come later in the file, and b's parent a later still.
        string dir = Path.Combine(Path.GetTempPath(), "order-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        try
        {
            Func<string, string, string, string> item = (kind, name, parent) => string.Format("<TorlaNor{0}><{0}Name>{1}</{0}Name><Description/>{2}</TorlaNor{0}>", kind, name, parent == null ? "" : "<Parent>" + parent + "</Parent>");
            File.WriteAllText(Path.Combine(dir, "Config.xml"), "<TorlaNorDomainXML><DomainName>order.test</DomainName><TorlaNorGroupPolicyList>"
                + item("GroupPolicy", "c", "b") + item("GroupPolicy", "d", "a") + item("GroupPolicy", "b", "a") + item("GroupPolicy", "a", null)
                + "</TorlaNorGroupPolicyList><TorlaNorGroupHierarchyList>"
                + item("GroupHierarchy", "c", "a/b") + item("GroupHierarchy", "d", "a") + item("GroupHierarchy", "b", "a") + item("GroupHierarchy", "a", null)
                + "</TorlaNorGroupHierarchyList></TorlaNorDomainXML>");
            TorlaNorDomainXML domain = TorlaNorDomainXML.LoadFromFile(dir);
            Assert.Equal("b", domain.GetGroupPolicy("c").Parent.GroupPolicyName);
            Assert.Equal("a", domain.GetGroupPolicy("d").Parent.GroupPolicyName);
            Assert.Equal("a/b", domain.GetGroupHierarchy("a/b/c").Parent.GroupHierarchyName);
            Assert.Equal("a", domain.GetGroupHierarchy("a/d").Parent.GroupHierarchyName);
        }
        finally
        {
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void EveryZoneHasATimeZoneItemWithItsOffsetsOverTheComingYear()
    {
        // The settings keep a position in GetTimeZones(): each system zone's times must be in an item, told apart by its text.
        List<TorlaNorTimeZoneInfo> zones = TorlaNorTimeZoneInfo.GetTimeZones();
        DateTime month = new DateTime(DateTime.UtcNow.Year, DateTime.UtcNow.Month, 1, 0, 0, 0, DateTimeKind.Utc);
        foreach (TimeZoneInfo zone in TimeZoneInfo.GetSystemTimeZones())
            Assert.True(zones.Exists(z => Enumerable.Range(1, 12).All(i => z.ConvertFrom(month.AddMonths(i)) == TimeZoneInfo.ConvertTime(month.AddMonths(i), zone))), zone.Id);
        Assert.Equal(zones.Count, new HashSet<string>(zones.ConvertAll(z => z.DisplayName)).Count);
        Assert.True(zones.Count <= 256);
        Assert.Equal(DateTime.Now, TorlaNorTimeZoneInfo.CurrentTimeZone.ConvertFrom(DateTime.UtcNow), TimeSpan.FromSeconds(5));
    }
}
