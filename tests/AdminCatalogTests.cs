/*
 * Exercises the admin catalog pages through the shared SiteFixture. Each test seeds rows with
 * Insert, Sql or WriteXml, fetches pages as an admin client, and checks the HTML for expected
 * text. The constructor adds a small class tree with IDs from 500 to 541. This lets the list,
 * edit-form, tree and tag checks name exact class IDs and names.
 */
using Xunit;

/// <summary>
/// Tests in the "site" collection run one at a time and receive the SiteFixture instance through
/// their constructor.
/// </summary>
[Collection("site")]
public class AdminCatalogTests
{
    private readonly SiteFixture site;

    public AdminCatalogTests(SiteFixture site)
    {
        this.site = site;
        // xUnit builds a new instance for each test, so these classes are added before every test.
        // In the tree, 500 is a root with children 501 and 502, and 503 sits under 501. 504 hangs
        // under 6 for news, 505 under 2 for products, and 540 and 541 are type-4 roots that the
        // tag test uses.
        foreach (var (id, name, parent, type) in new[] { (500, "c5Root", 0, 3), (501, "c5A", 500, 3), (502, "c5B", 500, 3), (503, "c5C", 501, 3),
            (504, "c5News", 6, 2), (505, "c5Pro", 2, 0), (540, "c5T1", 0, 4), (541, "c5T2", 0, 4) })
            site.AddClass(id, name, parent, type, "c" + id);
    }

    [Fact]
    public void NewsListAndEditForm()
    {
        // Insert returns the new row's ID, which the test uses to build edit links.
        string id = site.Insert("insert into D_News (Title, Content, NewsClass, addtime, llcount) values ('c5新闻标题', 'x', 504, '2026-01-02', 3)");
        var admin = site.Admin();
        string list = SiteFixture.Get(admin, "/admin/news/list.aspx?cid=504&key=c5新闻");
        Assert.Contains("c5新闻标题", list);
        // NewsClass 504 is shown as its class name.
        Assert.Contains("<td>c5News</td>", list);
        Assert.Contains("addnews.aspx?id=" + id, list);
        string form = SiteFixture.Get(admin, "/admin/news/addnews.aspx?id=" + id);
        Assert.Contains("value=\"c5新闻标题\"", form);
        // The edit form preselects the news item's class.
        Assert.Contains("<option value=\"504\" selected>", form);
        // A form opened without an id fills its date field with today's date.
        Assert.Contains("value=\"" + DateTime.Now.ToString("yyyy-MM-dd") + "\"", SiteFixture.Get(admin, "/admin/news/addnews.aspx"));
    }

    [Fact]
    public void ProductListAndEditFormWithPhotos()
    {
        // Writes through C_class and C_content, the column names that the alias table maps to
        // classnum and Content.
        string id = site.Insert("insert into C_cgal (C_class, C_com, Cimg, C_content) values (505, 'c5产品', '/up/S5.jpg', 'x')");
        // The photo is tied to the product by P_Proid, and its remark must show on the product's
        // edit form.
        site.Sql($"insert into P_photo (P_Proid, Big_img, Small_img, Remark) values ({id}, '/up/B5.jpg', '/up/S5.jpg', 'c5图片说明')");
        var admin = site.Admin();
        string list = SiteFixture.Get(admin, "/admin/Cgal/prolist.aspx?key=c5产品");
        Assert.Contains("<td>c5Pro</td>", list);
        Assert.Contains("src=\"/up/S5.jpg\"", list);
        Assert.Contains("editanli.aspx?id=" + id, list);
        string form = SiteFixture.Get(admin, "/admin/Cgal/editanli.aspx?id=" + id);
        Assert.Contains("value=\"c5产品\"", form);
        Assert.Contains("<option value=\"505\" selected>", form);
        Assert.Contains("c5图片说明", form);
    }

    [Fact]
    public void SinglePagesAreSearched()
    {
        // Only the first page's content holds the search key, so the list shows one match and a
        // count of one.
        site.WriteXml("spage.xml", "<item><ID>1</ID><Title>c5关于</Title><Content>c5简介</Content></item><item><ID>2</ID><Title>c5联系</Title><Content>电话</Content></item>");
        string list = SiteFixture.Get(site.Admin(), "/admin/spage/list.aspx?key=c5简介");
        Assert.Contains("c5关于", list);
        Assert.DoesNotContain("c5联系", list);
        Assert.Contains("共1条", list);
    }

    [Fact]
    public void VideoListShowsClassName()
    {
        site.Insert("insert into V_video (Videotitle, V_class, V_url, V_addtime) values ('c5视频', 502, '/v/5.mp4', '2026-01-03')");
        var admin = site.Admin();
        string list = SiteFixture.Get(admin, "/admin/video/list.aspx?key=c5视频");
        // The row shows the title, then the name of class 502.
        Assert.Contains("<td>c5视频</td><td>c5B</td>", list);
        // 502 is the last child of 500, so its option carries the ┗ mark.
        Assert.Contains("<option value=\"502\">┗c5B</option>", SiteFixture.Get(admin, "/admin/video/add.aspx"));
    }

    [Fact]
    public void ClassTreeOrderAndMarks()
    {
        // Editing class 503 preselects its parent, 501.
        string form = SiteFixture.Get(site.Admin(), "/admin/video/addcgalproclass.aspx?id=503");
        // The options must follow depth-first order. ┣ marks a child with later siblings, ┗ marks
        // a last child, and ┃ continues the line of a parent that still has siblings below it.
        string[] options = { "<option value=\"500\">c5Root</option>", "<option value=\"501\" selected>┣c5A</option>",
            "<option value=\"503\">┃┗c5C</option>", "<option value=\"502\">┗c5B</option>" };
        int at = 0;
        foreach (string option in options)
        {
            // Each option must appear after the previous one; a missing option gives -1 and fails
            // the check.
            int next = form.IndexOf(option);
            Assert.True(next > at, option + " not in order:\n" + form);
            at = next;
        }
    }

    [Fact]
    public void TreeListShowsChildCount()
    {
        string list = SiteFixture.Get(site.Admin(), "/admin/video/cgalproclass.aspx");
        // Counts direct children only: 501 and 502, not the grandchild 503.
        Assert.Contains("c5Root(2)", list);
        Assert.Contains("<img src='../images/jian.gif'/>c5B</td>", list);
        // cid=500 lists the children of class 500.
        Assert.Contains("<td>501</td>", SiteFixture.Get(site.Admin(), "/admin/video/cgalproclass.aspx?cid=500"));
    }

    [Fact]
    public void EditFormsMarkTagsAndRelatedItems()
    {
        // tag holds c5T2 plus a name that is not a class; abouts and aboutnews hold the related
        // IDs.
        string cgal = site.Insert("insert into C_cgal (C_class, C_com, tag, abouts, aboutnews) values (505, 'c5标签', 'c5T2,x', '4,14', '7')");
        string news = site.Insert("insert into D_News (Title, NewsClass, tag, about, aboutpro) values ('c5标签新闻', 504, 'c5T1', '15', '3')");
        var admin = site.Admin();
        string form = SiteFixture.Get(admin, "/admin/Cgal/editanli.aspx?id=" + cgal);
        // Type-4 classes show as tags, and only the ones named in tag are marked selected.
        Assert.Contains("class='tag '>c5T1</a>", form);
        Assert.Contains("class='tag selected'>c5T2</a>", form);
        Assert.Contains("value=\"14\" checked='checked'", form);
        Assert.Contains("name=\"aboutnews\" value=\"7\" checked='checked'", form);
        form = SiteFixture.Get(admin, "/admin/news/addnews.aspx?id=" + news);
        // The news form marks tags with checkboxes rather than links.
        Assert.Contains("value=\"c5T1\" checked />", form);
        Assert.Contains("value=\"c5T2\" />", form);
        Assert.Contains("name=\"about\" value=\"15\" checked='checked'", form);
        Assert.Contains("name=\"aboutpro\" value=\"3\" checked='checked'", form);
    }
}
