/*
 * Drives the admin login flow over HTTP against the shared running site: login with the shipped
 * account, refusal of a wrong password, anonymous requests sent to the login page, the dashboard's
 * previous-login line, and logout. Each client comes fresh from the fixture with its own cookies,
 * so sessions stay apart while the database is shared.
 */
using System.Net;
using Xunit;

[Collection("site")]
public class AdminLoginTests
{
    private readonly SiteFixture site;
    public AdminLoginTests(SiteFixture site) => this.site = site;

    [Fact]
    public void LoginWithShippedAccountOpensMenuAndWritesLog()
    {
        // Counted before logging in, so rows that other tests leave in the shared database don't
        // matter; one successful login must add exactly one row.
        int before = int.Parse(site.Sql("select count(*) from L_loginlog where Loginname='admin'"));
        var client = site.Admin();
        string menu = SiteFixture.Get(client, "/admin/index.aspx");
        Assert.Contains("news/list.aspx", menu);
        Assert.Contains("loginlog/loginlog.aspx", menu);
        Assert.Equal(before + 1, int.Parse(site.Sql("select count(*) from L_loginlog where Loginname='admin'")));
    }

    [Fact]
    public void WrongPasswordIsRefusedWithoutSession()
    {
        var client = site.Client();
        var response = SiteFixture.Login(client, "admin", "wrong");
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        Assert.Contains("用户名或密码错误", response.Content.ReadAsStringAsync().Result);
        // No session cookie was issued, so the protected page answers with a redirect to the login
        // page.
        Assert.Equal("/admin/newlo/login.aspx", client.GetAsync("/admin/center.aspx").Result.Headers.Location.OriginalString);
    }

    [Fact]
    public void AdminPagesWithoutSessionGoToLogin()
    {
        foreach (var page in new[] { "/admin/index.aspx", "/admin/news/addnews.aspx", "/admin/news/addnewclass.aspx", "/admin/spage/list.aspx" })
        {
            var response = site.Client().GetAsync(page).Result;
            Assert.Equal(HttpStatusCode.Found, response.StatusCode);
            Assert.Equal("/admin/newlo/login.aspx", response.Headers.Location.OriginalString);
        }
    }

    [Fact]
    public void DashboardShowsPreviousLoginIp()
    {
        // This row is expected to show as the previous login once the next login opens the
        // dashboard.
        site.Sql("insert into L_loginlog (Loginname, Loginip, Logintime) values ('admin', '10.9.8.7', '2026-01-02 03:04:05')");
        string center = SiteFixture.Get(site.Admin(), "/admin/center.aspx");
        Assert.Contains("10.9.8.7", center);
        Assert.Contains("/emalljh.aspx", center);
    }

    [Fact]
    public void LogoutEndsSession()
    {
        var client = site.Admin();
        // The same client is reused, so its cookie jar still holds the session that logout is
        // meant to end.
        Assert.Equal("/admin/newlo/login.aspx", client.GetAsync("/admin/logout.aspx").Result.Headers.Location.OriginalString);
        Assert.Equal(HttpStatusCode.Found, client.GetAsync("/admin/index.aspx").Result.StatusCode);
    }
}
