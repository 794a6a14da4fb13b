/*
 * Lists login records page by page, newest ID first, with an optional key matched by like against
 * login name or IP. getdata appends the key condition to the 1=1 base and fetches one page through
 * SqlStr. It then builds pager HTML from the count for the same filter.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using welritra_Data;
using welritra_Tool;
using welritra_Model;
namespace velvonix.admin.loginlog
{
    public partial class loginlog : velvonixui.Userlogin
    {public List<M_Loginlog> list = new List<M_Loginlog>();
        private int pageSize = 20;
        public string PageStr = "";
        private string where = "1=1";
        private string url = "?action=page";

        private int pageIndex;
        protected void Page_Load(object sender, EventArgs e)
        {
            getdata();
        }
      
        protected void getdata()
        {
            if (HTMLHelper.GetParm("key") != "")
            {
                where +=  String.Format(" and (Loginname like '%{0}%' or Loginip like '%{1}%')",  HTMLHelper.GetParm("key").Replace("'", "''"),HTMLHelper.GetParm("key").Replace("'", "''"));



                // Keeps the key in the pager links so other pages stay filtered.
                url = url + "&&key=" + HTMLHelper.GetParm("key");
            }
            pageIndex = int.Parse(HTMLHelper.GetParm("page") == "" ? "1" : HTMLHelper.GetParm("page"));
            this.list = D_loginlog.getlistbysql(HTMLHelper.SqlStr("L_loginlog", "*", where, where, pageIndex, pageSize, "ID", "desc"));
            PageStr = HTMLHelper.Pager(url, pageIndex, D_loginlog.getcount(where), this.pageSize, pageSize);
        }
    }
}
