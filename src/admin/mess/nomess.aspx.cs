/*
 * Lists messages with M_islook equal to 1, 15 per page, newest ID first, with an optional like
 * search on M_Name or M_mess. Messlook sets M_islook to 0 when a message is opened, so opened
 * messages drop out of this list.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using welritra_Data;
using welritra_Tool;
using welritra_Model;
namespace velvonix.admin.mess
{
    public partial class nomess : velvonixui.Userlogin
    {public List<M_mess> list = new List<M_mess>();
        private int pageSize = 15;
        public string PageStr = "";
        private string where = "M_islook=1";
        private string url = "?M_islook=1";

        private int pageIndex;
        protected void Page_Load(object sender, EventArgs e)
        {
            getdata();
        }
      
        protected void getdata()
        {
            if (HTMLHelper.GetParm("key") != "")
            {
                where +=  String.Format(" and (M_Name like '%{0}%' or M_mess like '%{1}%')",  HTMLHelper.GetParm("key").Replace("'", "''"),HTMLHelper.GetParm("key").Replace("'", "''"));



                // url already carries ?M_islook=1, so the key is appended with &.
                url = url + "&key=" + HTMLHelper.GetParm("key");
            }
            pageIndex = int.Parse(HTMLHelper.GetParm("page") == "" ? "1" : HTMLHelper.GetParm("page"));
            this.list = D_mess.getlistbysql(HTMLHelper.SqlStr("M_Message", "*", where, where, pageIndex, pageSize, "ID", "desc"));
            PageStr = HTMLHelper.Pager(url, pageIndex, D_mess.getcount(where), this.pageSize, pageSize);
        }
    }
}
