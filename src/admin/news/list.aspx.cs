/*
 * Lists news items 20 per page, newest Id first, filtered by optional category and keyword query
 * values. getdata builds a SQL where clause and a pager base URL side by side, so each filter
 * applied to the query is also carried into the page links. It then fetches one page of rows and
 * the total count for the pager.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using welritra_Tool;
using welritra_Model;
using welritra_Data;
using velvonixui;

namespace velvonix.admin.news
{
    public class list : Userlogin
    {
        //获取当前正在编辑页码
        private int pageIndex;
        public List<M_News> listnew = new List<M_News>();
        public List<M_proclass> classlist = new List<M_proclass>();
        private int pageSize = 20;
        public string PageStr = "";
        /// <summary>
        /// The default filter excludes items whose NewsClass is 0; a cid value replaces it rather
        /// than adding to it.
        /// </summary>
        private string where = "NewsClass<>0";
        private string url = "?action=page";
        protected void Page_Load(object sender, EventArgs e)
        {
            getdata();
        }
        protected void getdata()
        {
            //关键字筛选--条件（where)
            classlist = D_classservices.getlistbyxml("P_type=2");
            if (HTMLHelper.GetParm("cid") != "")
            {
                where = "NewsClass=" + int.Parse(HTMLHelper.GetParm("cid"));
                url = url + "&&cid=" + HTMLHelper.GetParm("cid");
            }
            if (HTMLHelper.GetParm("key") != "")
            {
                // Single quotes are doubled so the keyword stays inside its SQL string literal.
                // Example: cid=5 and key a'b give where "NewsClass=5 and (Title like '%a''b%' or
                // Content like '%a''b%')" and url "?action=page&&cid=5&&key=a'b".
                string key = HTMLHelper.GetParm("key").Replace("'", "''");
                where = where + string.Format(" and (Title like '%{0}%' or Content like '%{1}%')", key, key);
                url = url + "&&key=" + HTMLHelper.GetParm("key");
            }
            //获取当前正在编辑页码
            pageIndex = int.Parse(HTMLHelper.GetParm("page") == "" ? "1" : HTMLHelper.GetParm("page"));
            listnew = D_News.getlistbysql(HTMLHelper.SqlStr("D_News", "*", where, where, pageIndex, pageSize, "Id", "desc"));
            PageStr = HTMLHelper.Pager(url, pageIndex, D_News.getcount(where), pageSize, 3);
        }
        public string getclassnamebyid(int id)
        {
            List<M_proclass> list = D_classservices.getlistbyxml("ID=" + id);
            return list.Count == 0 ? "" : list[0].Pclassname;
        }
    }
}
