/*
 * Lists links page by page, optionally filtered by a key matched against website or name. getdata
 * loads every matching row as a table and hands it to GetPagedTable with the page index and a page
 * size of 20. It then builds pager HTML from the total count.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using welritra_Data;
using welritra_Tool;
using welritra_Model;

namespace velvonix.admin.link
{
    public partial class list : velvonixui.Userlogin
    {
        private int pageSize = 20;
        public string PageStr = "";
        private string where = "1=1";
        private string url = "?action=page";
        public List<M_link> list1 = new List<M_link>();
        private int pageIndex;

        protected void Page_Load(object sender, EventArgs e)
        {
            getdata();
        }
        protected void getdata()
        {
            // A key replaces the 1=1 default filter; quotes are doubled inside each literal.
            if (HTMLHelper.GetParm("key") != "")
            {
                where = String.Format("contains(website,'{0}') or contains(name,'{1}')", HTMLHelper.GetParm("key").Replace("'", "''"), HTMLHelper.GetParm("key").Replace("'", "''"));



                url = url + "&&key=" + HTMLHelper.GetParm("key");
            }
            // A missing page defaults to 1.
            pageIndex = int.Parse(HTMLHelper.GetParm("page") == "" ? "1" : HTMLHelper.GetParm("page"));

            this.list1
                = welritra_Data.D_link.getlistbytable(HTMLHelper.GetPagedTable(welritra_Data.D_link.gettablebyxml(where), pageIndex, this.pageSize));
            PageStr = HTMLHelper.Pager(url, pageIndex, welritra_Data.D_link.getcount(where), this.pageSize, 3);
        }
    }
}
