/*
 * Lists C_cgal rows page by page for the admin, with the category tree for a filter dropdown.
 * getdata builds a where clause and a paging URL from the cid, key and page parameters. It then
 * fetches one page ordered by Id descending and renders pager HTML from the total count. The
 * markup calls getnamebyid and getimg for each row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections;
using welritra_Model;
using welritra_Data;
using welritra_Tool;
using System.IO;
using System.Data;
namespace velvonix.admin.Cgal
{
    public partial class prolist : velvonixui.Userlogin
    {
        private int pageSize = 20;
        private int pageIndex;
        /// <summary>
        /// Default filter is any row with a class; a cid parameter replaces it rather than
        /// narrowing it.
        /// </summary>
        private string where = "C_class>0";
        public string PageStr = "";
        /// <summary>
        /// Base of the pager links; each filter parameter is appended so page links keep the
        /// filter.
        /// </summary>
        private string url = "?action=page";
        public ArrayList allItems = new ArrayList();

        public List<M_cgal> list  = new List<M_cgal>();
       
        protected void Page_Load(object sender, EventArgs e)
        {
            CreateLevelDropDown(D_classservices.gettablebyxml("P_type<4"));
          
            getdata();


        }

        protected void getdata()
        {
             if (HTMLHelper.GetParm("cid") != "")
             {
                 where = "C_class=" + int.Parse(HTMLHelper.GetParm("cid"));
                 url = url + "&&cid=" + HTMLHelper.GetParm("cid");
             }
             if (HTMLHelper.GetParm("key") != "")
             {
                 where += String.Format(" and (C_com like '%{0}%' or C_content like '%{1}%')", HTMLHelper.GetParm("key").Replace("'", "''"), HTMLHelper.GetParm("key").Replace("'", "''"));
                 url = url + "&&key=" + HTMLHelper.GetParm("key");
             }
            // A missing page defaults to 1; a non-numeric page makes int.Parse throw.
            pageIndex = int.Parse(HTMLHelper.GetParm("page") == "" ? "1" : HTMLHelper.GetParm("page"));
       this.list=   D_anli.getlistbysql(HTMLHelper.SqlStr("C_cgal", "*", where, where, pageIndex, pageSize, "Id", "desc"));

       // The count uses the same where, so the pager total matches the filtered list.
       PageStr = HTMLHelper.Pager(url, pageIndex, D_anli.getcount(where), this.pageSize, this.pageSize);
        }


        public string getnamebyid(int id)
        {
            List<M_proclass> _class = D_classservices.getlistbyxml("ID=" + id);
            if(_class.Count==0)
            {
                    return "";
            }
            return _class[0].Pclassname;
        }
        /// <summary>
        /// Returns the big-image path when that file exists on disk, else the given path. Every S
        /// in the path is replaced by B, so /up/S1.jpg is checked as /up/B1.jpg.
        /// </summary>
        public string getimg(string _filepath)
        {
            string fileName =Server.MapPath(_filepath.Replace("S","B"));
            if (File.Exists(fileName))
            {
                return _filepath.Replace("S", "B");
            }

               
                    return _filepath;
               
        }

        /// <summary>
        /// Builds allItems as the indented category tree, walked from root rows whose P_prentid is
        /// 0.
        /// </summary>
        protected void CreateLevelDropDown(System.Data.DataTable dt)
        {
            System.Data.DataRow[] foundRows = dt.Select("P_prentid=" + 0);

            foreach (System.Data.DataRow row in foundRows)
            {
                CreateLevelDropDownAssistant(dt, ref allItems, row, string.Empty);
            }

        }
        private void CreateLevelDropDownAssistant(System.Data.DataTable dt, ref ArrayList items, System.Data.DataRow parentRow, string curHeader)
        {
            ListItem item = new ListItem(curHeader + parentRow["P_name"].ToString(), parentRow["ID"].ToString());
            items.Add(item);
            // 保存该行子行们
            System.Data.DataRow[] foundRows = dt.Select("P_prentid=" + item.Value);
            for (int i = 0; i <foundRows.Length - 1; i++)
            {
                CreateLevelDropDownAssistant(dt, ref items, foundRows[i], curHeader.Replace("┣", "┃").Replace("┗", "┣") + "┣");
            }
            // 递归处理最后一行
            if (foundRows.Length > 0)
            {
                CreateLevelDropDownAssistant(dt, ref items, foundRows[foundRows.Length - 1], curHeader.Replace("┣", "┃").Replace("┗", "┣") + "┗");
            }
        }
    }
}
