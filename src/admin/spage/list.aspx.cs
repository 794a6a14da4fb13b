/*
 * Lists single pages for the admin, twenty at a time. On each load, getdata turns an optional key
 * parameter into a search filter, fetches one page of rows into list1 and builds the pager markup
 * in PageStr, both read by the page template.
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

namespace velvonix.admin.spage
{
    public class list : Userlogin
    {
        private string where = "1=1";
        private string url = "?action=page";
        private int pageIndex;
        public List<M_spage>list1 = new List<M_spage>();
        private int pageSize=20;
        public string PageStr = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            
            getdata();
        }
        protected void getdata()
        {
            // A non-empty key replaces the default filter 1=1 with a contains search over Title
            // and Content. Quotes in the key are doubled inside the literal, and the raw key is
            // added to url so pager links keep the search.
            if (HTMLHelper.GetParm("key") != "")
            {
                where = string.Format("contains(Title,'{0}') or contains(Content,'{1}')", HTMLHelper.GetParm("key").Replace("'", "''"), HTMLHelper.GetParm("key").Replace("'", "''"));
                url = url + "&&key=" + HTMLHelper.GetParm("key");
            }
            // A missing page parameter means page 1; a value that is not numeric makes int.Parse
            // throw.
            pageIndex = int.Parse((HTMLHelper.GetParm("page") == "" ? "1" : HTMLHelper.GetParm("page")));
            // The filtered table, the page number and the page size go to GetPagedTable, and the
            // rows it returns become M_spage objects. getcount below uses the same filter, so the
            // pager total matches the list.
            list1 = D_spage.getlistbytable(HTMLHelper.GetPagedTable(D_spage.gettablebyxml(where), pageIndex, pageSize));
            PageStr = HTMLHelper.Pager(url, pageIndex, D_spage.getcount(where), pageSize, pageSize);
        }
    }
}
