/*
 * Checks the public pages against classes and rows the tests add themselves: home page product
 * links, class lists that take in deeper descendants, paging, page titles, item pages with their
 * visit counter, and 404 handling. The constructor runs before every test, but its classes reach
 * the shared class file only once because the fixture skips ids already there. Item writes
 * straight to the database and returns the new row's id, which goes into the expected links.
 */
using System.Net;
using Xunit;

[Collection("site")]
public class FrontTests
{
    private readonly SiteFixture site;

    public FrontTests(SiteFixture site)
    {
        this.site = site;
        // Builds the chain 301 > 302 > 303, a separate top class 304 used only for paging, and 305
        // with type 1, whose page is expected to have no pager.
        site.AddClass(301, "前台顶类", 0, 0, "fttop");
        site.AddClass(302, "前台子类", 301, 0, "ftsub", "前台子类标题");
        site.AddClass(303, "前台孙类", 302, 0, "ftgs");
        site.AddClass(304, "前台分页", 0, 0, "ftpg");
        site.AddClass(305, "前台单页", 0, 1, "ftone");
    }

    private string Item(int cls, string name) =>
        site.Insert($"insert into C_cgal (C_class, C_com, C_content, C_addtime) values ({cls}, '{name}', '<p>{name}正文</p>', '2026-03-01')");

    private HttpResponseMessage Send(string path) => site.Client().GetAsync(path).Result;

    private string Body(HttpResponseMessage r) => r.Content.ReadAsStringAsync().Result;

    [Fact]
    public void HomeShowsProductWithItsLink()
    {
        string id = Item(2, "首页产品甲");
        Assert.Contains("<a href=\"/imginfo.aspx?cid=cpzx&amp;id=" + id + "\"><img src=\"/img/torreno_45.jpg\" alt=\"\" />首页产品甲</a>", SiteFixture.Get(site.Client(), "/"));
    }

    [Fact]
    public void TopClassListShowsGrandchildItemAndChildMenu()
    {
        string id = Item(303, "孙类产品乙");
        string page = SiteFixture.Get(site.Client(), "/fttop/");
        Assert.Contains("/imginfo.aspx?cid=ftgs&amp;id=" + id, page);
        // The menu lists only the direct child 302, not the grandchild 303, although the
        // grandchild's item shows in the list.
        Assert.Contains("<h3>前台顶类</h3>\n<ul><li><a href=\"/ftsub/\">前台子类</a></li></ul>", page);
        Assert.Contains("孙类产品乙", SiteFixture.Get(site.Client(), "/list.aspx?cid=ftsub"));
        Assert.DoesNotContain("class=\"pager\"", SiteFixture.Get(site.Client(), "/ftone/"));
    }

    [Fact]
    public void SecondPageOfListHoldsOldestItem()
    {
        // If items come newest first, 13 of them pass only with twelve per page: page 1 holds 13
        // down to 02 and page 2 holds 01 alone.
        for (int i = 1; i <= 13; i++) Item(304, "分页项" + i.ToString("00"));
        string page = SiteFixture.Get(site.Client(), "/ftpg/?page=2");
        Assert.Contains("分页项01", page);
        Assert.DoesNotContain("分页项02", page);
        Assert.Contains("<a href=\"/ftpg/?page=1\">", page);
    }

    [Fact]
    public void TitleFallsBackToClassAndCompanyName()
    {
        string name = site.Sql("select gonsiname from W_webconfig"), about = site.Sql("select W_webinte from W_webconfig");
        string top = SiteFixture.Get(site.Client(), "/fttop/");
        // A class with no title of its own gets its name joined to the company name, and the
        // description comes from the site config.
        Assert.Contains("<title>前台顶类_" + name + "</title><meta name=\"description\" content=\"" + about + "\" /><meta name=\"keywords\" content=\"\" />", top);
        Assert.Contains("<title>前台子类标题</title>", SiteFixture.Get(site.Client(), "/ftsub/"));
    }

    [Fact]
    public void ItemPageShowsItemAndCountsVisit()
    {
        string id = Item(303, "详细产品丙");
        site.Sql("update C_cgal set C_good=3, C_bad=1 where ID=" + id);
        string page = SiteFixture.Get(site.Client(), "/imginfo.aspx?cid=ftgs&id=" + id);
        Assert.Contains("<h1>详细产品丙</h1>", page);
        Assert.Contains("<p>详细产品丙正文</p>", page);
        // Three good votes and one bad one: 3/(3+1) = 75% and 1/(3+1) = 25%.
        Assert.Contains("好评 75% 差评 25%", page);
        Assert.Equal("1", site.Sql("select C_lookcount from C_cgal where ID=" + id));
    }

    [Theory]
    [InlineData("/404.aspx")]
    [InlineData("/ftnone/")]
    [InlineData("/imginfo.aspx?cid=ftgs&id=999999")]
    [InlineData("/imginfo.aspx?cid=fttop&id={0}")]
    public void MissingPageGives404(string path)
    {
        string id = Item(303, "不在此类丁");
        // Paths without a placeholder pass through string.Format unchanged; the last case asks for
        // an existing item under a class it does not belong to.
        var r = Send(string.Format(path, id));
        Assert.Equal(HttpStatusCode.NotFound, r.StatusCode);
        Assert.Contains("您访问的页面不存在", Body(r));
        // A refused request must not count a visit.
        Assert.Equal("0", site.Sql("select C_lookcount from C_cgal where ID=" + id));
    }

    [Fact]
    public void NoticeActivationSetsStateShownOnDashboard()
    {
        try
        {
            site.Sql("update W_webconfig set W_state='1'");
            Assert.Contains("激活成功", SiteFixture.Get(site.Client(), "/emalljh.aspx"));
            Assert.Contains("已激活", SiteFixture.Get(site.Admin(), "/admin/center.aspx"));
        }
        finally { site.Sql("update W_webconfig set W_state='1'"); }
    }
}
