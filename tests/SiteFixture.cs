/*
 * Gives each test collection one running site and helpers to reach it over HTTP or to read and
 * change its data directly. After launching, the constructor polls the login page until it
 * answers, so tests can start at once. Database helpers run the sqlite3 tool on the copy's
 * database, and class helpers edit the copy's XML files in place.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using Xunit;

// Copies src/ (built) to a temp folder and runs ./start on it with its own PORT and SITE.
public class SiteFixture : IDisposable
{
    public readonly string Site = Path.Combine(Path.GetTempPath(), "velvonix-test-" + Guid.NewGuid().ToString("N"));
    public readonly string Url;
    private readonly Process start;

    public SiteFixture()
    {
        string root = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "start"))) root = Path.GetDirectoryName(root);
        Copy(Path.Combine(root, "src"), Site);
        File.Delete(Path.Combine(Site, "App_Data", "velvonix.db"));
        // Binding to port 0 lets the OS pick a free port, which is released right away so the site
        // can bind it.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        Url = "http://127.0.0.1:" + port;
        var info = new ProcessStartInfo("bash", Path.Combine(root, "start")) { RedirectStandardOutput = true, RedirectStandardError = true };
        info.Environment["PORT"] = port.ToString();
        info.Environment["SITE"] = Site;
        start = Process.Start(info);
        // Reading both redirected streams keeps the child from blocking once a pipe buffer fills.
        start.BeginOutputReadLine();
        start.BeginErrorReadLine();
        using var http = new HttpClient();
        for (var until = DateTime.Now.AddMinutes(2); ; Thread.Sleep(500))
        {
            Assert.True(DateTime.Now < until, "the site did not start");
            // While the site boots, connection failures surface as AggregateException from .Result
            // and are retried every 500 ms.
            try { if (http.GetAsync(Url + "/admin/newlo/login.aspx").Result.StatusCode == HttpStatusCode.OK) break; }
            catch (AggregateException) { }
        }
    }

    private static void Copy(string from, string to)
    {
        Directory.CreateDirectory(to);
        foreach (var file in Directory.GetFiles(from)) File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
        foreach (var dir in Directory.GetDirectories(from))
            if (Path.GetFileName(dir) != "obj") Copy(dir, Path.Combine(to, Path.GetFileName(dir)));
    }

    // runs SQL on the site's database and returns what sqlite3 prints
    public string Sql(string sql)
    {
        // Each call is its own sqlite3 process, so anything tied to one connection, such as
        // last_insert_rowid in Insert, must go in the same call.
        var p = Process.Start(new ProcessStartInfo("sqlite3", new[] { Path.Combine(Site, "App_Data", "velvonix.db"), sql }) { RedirectStandardOutput = true });
        // Output is read to the end before WaitForExit so a full pipe cannot stall sqlite3, and
        // Trim drops the trailing newline.
        string output = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        return output.Trim();
    }

    // runs an insert and gives the new row's id
    public string Insert(string sql) => Sql(sql + "; select last_insert_rowid();");

    // adds a class to the site's proclass.xml unless its id is there
    public void AddClass(int id, string name, int parent, int type, string jianpin, string title = "")
    {
        string file = Path.Combine(Site, "App_Data", "proclass.xml"), xml = File.ReadAllText(file);
        // The whole tag is matched, so id 30 is not mistaken for 301, and repeated calls from test
        // constructors add nothing.
        if (xml.Contains($"<ID>{id}</ID>")) return;
        File.WriteAllText(file, xml.Replace("</root>", $"<item><ID>{id}</ID><P_name>{name}</P_name><P_prentid>{parent}</P_prentid><P_type>{type}</P_type>"
            + $"<P_addtime>2026-01-01</P_addtime><P_ishome>0</P_ishome><P_sys>0</P_sys><p_sort>{id}</p_sort><P_jianpin>{jianpin}</P_jianpin>"
            + $"<p_t>{title}</p_t><p_d></p_d><p_k></p_k></item></root>"));
    }

    public void WriteXml(string file, string items) =>
        File.WriteAllText(Path.Combine(Site, "App_Data", file), "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<root>" + items + "</root>");

    /// <summary>
    /// Each client has its own cookie jar, so sessions stay separate, and redirects are not
    /// followed, so tests can check the 302 status and Location.
    /// </summary>
    public HttpClient Client() =>
        new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false }) { BaseAddress = new Uri(Url) };

    // a client with the admin session of the shipped account
    public HttpClient Admin()
    {
        var client = Client();
        Assert.Equal(HttpStatusCode.Found, Login(client, "admin", "admin123").StatusCode);
        return client;
    }

    public static HttpResponseMessage Login(HttpClient client, string name, string password) =>
        client.PostAsync("/admin/newlo/login.aspx", new FormUrlEncodedContent(new Dictionary<string, string> { ["username"] = name, ["password"] = password })).Result;

    public static string Get(HttpClient client, string path)
    {
        var response = client.GetAsync(path).Result;
        string body = response.Content.ReadAsStringAsync().Result;
        Assert.True(response.StatusCode == HttpStatusCode.OK, path + ": " + response.StatusCode + "\n" + body);
        return body;
    }

    public void Dispose()
    {
        // Kill(true) ends the whole process tree, including what the script started, before the
        // folder is deleted.
        start.Kill(true);
        start.WaitForExit();
        Directory.Delete(Site, true);
    }
}

/// <summary>
/// Binds the name site to one SiteFixture shared by every class in the collection, created before
/// the first test and disposed after the last.
/// </summary>
[CollectionDefinition("site")]
public class SiteCollection : ICollectionFixture<SiteFixture> { }
