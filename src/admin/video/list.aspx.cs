/*
 * Pages the admin video list twenty rows at a time, optionally filtered by a like match on
 * Videotitle. getnamebyid lets the template show the name of the category whose ID it is given.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using welritra_Data;
using welritra_Model;
using welritra_Tool;
using System.Collections.Generic;
using velvonixui;
namespace velvonix.admin.video
{
    public class list : Userlogin
    {
        private string where = "1=1";
        private string url = "?action=page";
        private int pageIndex;
        public List<M_video> list1 = new List<M_video>();
        private int pageSize = 20;
        public string PageStr = "";
        protected void Page_Load(object sender, EventArgs e)
        {
             
            getdata();
        }
        protected void getdata()
        {
            // A key appends a like filter to 1=1 with quotes doubled. The raw key is also added to
            // url so pager links keep the search.
            if (HTMLHelper.GetParm("key") != "")
            {
                where += string.Format(" and (Videotitle like '%{0}%')", HTMLHelper.GetParm("key").Replace("'", "''"));
                url = url + "&&key=" + HTMLHelper.GetParm("key");
            }
            pageIndex = int.Parse((HTMLHelper.GetParm("page") == "" ? "1" : HTMLHelper.GetParm("page")));
            // SqlStr gets the table, all columns, the filter twice, the page position, and ID
            // descending as the order. getcount uses the same filter so the pager total matches.
            list1 = D_video.getlistbysql(HTMLHelper.SqlStr("V_video", "*", where, where, pageIndex, pageSize, "ID", "desc"));
            PageStr = HTMLHelper.Pager(url, pageIndex,D_video.getcount(where), pageSize, pageSize);
        }

        /// <summary>
        /// Runs one query per call and returns the first match's Pclassname, or an empty string
        /// when no category has that ID.
        /// </summary>
        public string getnamebyid(int id)
        {
            List<M_proclass> list1 = D_classservices.getlistbyxml("ID=" + id);
            if (list1.Count == 0)
            {
                return "";
            }
            else
            {
                return list1[0].Pclassname;
            }
        }
    }
}
