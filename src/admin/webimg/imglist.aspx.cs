/*
 * Pages the admin list of focus images twenty at a time from F_fcous, newest ID first. An optional
 * key matches against fname or flink, and the pager markup goes to PageStr.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using welritra_Tool;
using welritra_Data;
using welritra_Model;
using System.Collections.Generic;
using velvonixui;
namespace velvonix.admin.webimg
{
    public class imglist :Userlogin
    {
        private string where = "1=1";
        private string url = "?action=page";
        private int pageIndex;
        public List<M_focus> list = new List<M_focus>();
        private int pageSize = 20;
        public string PageStr = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            
            getdata();
        }
        protected void getdata()
        {
            // The same key is tested against both fname and flink, with quotes doubled in each.
            // The raw key is added to url so paging keeps the filter.
            if (HTMLHelper.GetParm("key") != "")
            {
                where += string.Format(" and (fname like '%{0}%' or flink like '%{1}%')", HTMLHelper.GetParm("key").Replace("'", "''"), HTMLHelper.GetParm("key").Replace("'", "''"));
                url = url + "&&key=" + HTMLHelper.GetParm("key");
            }
            pageIndex = int.Parse((HTMLHelper.GetParm("page") == "" ? "1" : HTMLHelper.GetParm("page")));
            // The filter is passed twice to SqlStr and once to getcount, so the rows and the pager
            // total come from the same set.
            list = D_focus.getlistbysql(HTMLHelper.SqlStr("F_fcous", "*", where, where, pageIndex, pageSize, "ID", "desc"));
            PageStr = HTMLHelper.Pager(url, pageIndex, D_focus.getcount(where), pageSize, pageSize);
        }
    }
}
