/*
 * Checks the admin content pages: login log, links, sitemap, messages and orders, focus pictures,
 * other sites and the mobile site. Each test seeds rows with Sql or Insert, or rewrites an
 * App_Data XML file with WriteXml. It then fetches pages as an admin and looks for text in the
 * HTML.
 */
using Xunit;

[Collection("site")]
public class AdminContentTests
{
    private readonly SiteFixture site;
    public AdminContentTests(SiteFixture site) => this.site = site;

    /// <summary>
    /// Each call asks the fixture for an admin client and puts the path under /admin/.
    /// </summary>
    private string Get(string path) => SiteFixture.Get(site.Admin(), "/admin/" + path);

    [Fact]
    public void LoginLogSearchesByIpNewestFirst()
    {
        // Both rows go in with one statement, so new4 gets the higher ID and should be listed
        // first. The key is a prefix that both rows' IPs share.
        site.Sql("insert into L_loginlog (Loginname, Loginip, Logintime) values ('old4', '10.4.4.1', '2026-01-01'), ('new4', '10.4.4.2', '2026-01-02')");
        string page = Get("loginlog/loginlog.aspx?key=10.4.4.");
        // Requiring IndexOf to be above 0 also checks that new4 appears at all.
        Assert.True(page.IndexOf("new4") < page.IndexOf("old4") && page.IndexOf("new4") > 0, page);
    }

    [Fact]
    public void PagerLinksKeepSearchKey()
    {
        // 21 matching rows make the list longer than one page, so a page 2 link must exist.
        for (int i = 0; i < 21; i++) site.Sql("insert into L_loginlog (Loginname, Loginip) values ('pagekey4', '1.1.1.1')");
        string page = Get("loginlog/loginlog.aspx?key=pagekey4");
        // The pager keeps the key and encodes & as &amp;.
        Assert.Contains("key=pagekey4&amp;page=2", page);
        // The ?action=page&&key=… form of the pager url still carries the key onto page 2.
        Assert.Contains("pagekey4", Get("loginlog/loginlog.aspx?action=page&&key=pagekey4&page=2"));
    }

    [Fact]
    public void LinkPagesListAddAndEdit()
    {
        site.WriteXml("link.xml", "<item><Id>7</Id><name>友链甲</name><website>http://a.link4</website><type>0</type></item>");
        Assert.Contains("editlink.aspx?id=7", Get("link/list.aspx"));
        Assert.Contains("88*31", Get("link/add.aspx"));
        Assert.Contains("value=\"http://a.link4\"", Get("link/editlink.aspx?id=7"));
    }

    [Fact]
    public void LinkSearchUsesXPathContains()
    {
        site.WriteXml("link.xml", "<item><Id>1</Id><name>甲站</name><website>http://one.x4</website><type>0</type></item>"
            + "<item><Id>2</Id><name>乙站</name><website>http://two.x4</website><type>0</type></item>");
        // Only the second link's website contains the key.
        string page = Get("link/list.aspx?key=two.x4");
        Assert.Contains("乙站", page);
        Assert.DoesNotContain("甲站", page);
    }

    [Fact]
    public void SitemapShowsRuleStateAndEntry()
    {
        Assert.Contains("已开启", Get("link/Sitemap.aspx"));
        site.WriteXml("sitemap.xml", "<item><ID>5</ID><name>地图甲</name><website>http://map.x4</website></item>");
        // The entry uses an ID element, which maps to M_link.Id because names match ignoring case.
        Assert.Contains("value=\"地图甲\"", Get("link/addeditsitemap.aspx?id=5"));
    }

    [Fact]
    public void MessagePagesSplitMessagesAndOrders()
    {
        // M_type 0 marks a message and 1 marks an order. Both rows have M_islook 1, so both show
        // on the unread page.
        site.Sql("insert into M_Message (M_Name, M_mess, M_type, M_islook) values ('mess4', '留言内容m4', 0, 1), ('mess4', '订单内容m4', 1, 1)");
        string mess = Get("mess/mess.aspx?key=m4"), order = Get("mess/order.aspx?key=m4"), unread = Get("mess/nomess.aspx?key=m4");
        Assert.Contains("留言内容m4", mess);
        Assert.DoesNotContain("订单内容m4", mess);
        Assert.Contains("订单内容m4", order);
        Assert.DoesNotContain("留言内容m4", order);
        Assert.Contains("订单内容m4", unread);
        Assert.Contains("留言内容m4", unread);
    }

    [Fact]
    public void ReadMessageLeavesUnreadList()
    {
        string id = site.Insert("insert into M_Message (M_Name, M_mess, M_type, M_islook) values ('look4', '读过r4', 0, 1)");
        var client = site.Admin();
        Assert.Contains("读过r4", SiteFixture.Get(client, "/admin/mess/nomess.aspx?key=r4"));
        // Viewing the message removes it from the unread list but keeps it in the message list.
        Assert.Contains("读过r4", SiteFixture.Get(client, "/admin/mess/Messlook.aspx?id=" + id));
        Assert.DoesNotContain("读过r4", SiteFixture.Get(client, "/admin/mess/nomess.aspx?key=r4"));
        Assert.Contains("读过r4", SiteFixture.Get(client, "/admin/mess/mess.aspx?key=r4"));
    }

    [Fact]
    public void FocusPicturePagesListAddAndEdit()
    {
        string id = site.Insert("insert into F_fcous (fname, flink, ftype, fimg) values ('焦点f4', 'http://f4.link', 0, '/up/f4.jpg')");
        // The list search matches the flink text.
        Assert.Contains("editfouces.aspx?id=" + id, Get("webimg/imglist.aspx?key=f4.link"));
        Assert.Contains("1920*500", Get("webimg/addimg.aspx"));
        Assert.Contains("value=\"焦点f4\"", Get("webimg/editfouces.aspx?id=" + id));
    }

    [Fact]
    public void OtherSitesListXmlRows()
    {
        Get("other/Areaweb.aspx");
        // An empty weblist.xml still renders the list heading.
        site.WriteXml("weblist.xml", "");
        Assert.Contains("网站列表", Get("other/weblist.aspx"));
        // This file uses web elements rather than item elements.
        site.WriteXml("weblist.xml", "<web><webname>分站w4</webname><url>http://w4.site</url></web>");
        Assert.Contains("分站w4", Get("other/weblist.aspx"));
    }

    [Fact]
    public void MobileSiteShowsState()
    {
        // Updates every P_phonestate row, including the first row, which D_phonestate.Getmodel
        // reads.
        site.Sql("update P_phonestate set P_state='1'");
        Assert.Contains("状态: 开启", Get("phoneweb/phoneweb.aspx"));
    }
}
