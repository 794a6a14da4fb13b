/*
 * Lists categories in the admin area. From one table of classes with P_type below 4 it fills list
 * for the page's table and allItems for a parent dropdown. A cid parameter shows only that class's
 * direct children, and a key parameter shows classes whose name matches. With neither, Createlist
 * builds list as an HTML-decorated tree. The dropdown tree is always built from the same dt, so
 * both views share one query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using welritra_Data;
using welritra_Model;
using welritra_Tool;
using System.Collections;
namespace velvonix.admin.Cgal
{
    public partial class cgalproclass : velvonixui.Userlogin
    {
        /// <summary>
        /// Loaded once in Page_Load and reused by both tree builders.
        /// </summary>
        public System.Data.DataTable dt;
        public List<M_proclass> list = new List<M_proclass>();
       
        public ArrayList allItems = new ArrayList();
     
        protected void Page_Load(object sender, EventArgs e)
        {
            dt = D_classservices.gettablebyxml("P_type<4");
            if (HTMLHelper.GetParm("cid") != "")
            {
                // These rows come straight from the data layer, so their Pclassname is the plain
                // name, not the linked, indented HTML that Createlist produces.
                this.list = D_classservices.getlistbyxml("P_prentid=" + int.Parse(HTMLHelper.GetParm("cid")));
            }
            else if (HTMLHelper.GetParm("key") != "")
            {
                // Single quotes in the key are doubled so it stays inside the quoted literal of
                // the filter.
                this.list = D_classservices.getlistbyxml(String.Format(" contains(P_name,'{0}')", HTMLHelper.GetParm("key").Replace("'", "''")));
            }

            else
            {
               
                CreatelistDropDown(dt);
            }
            CreateLevelDropDown(dt);
        }

        protected void CreatelistDropDown(System.Data.DataTable dt)
        {
            System.Data.DataRow[] foundRows = dt.Select("P_prentid=" + 0);
           
            foreach (System.Data.DataRow row in foundRows)
            {
                Createlist(dt, ref this.list, row, string.Empty);
            }

        }
        /// <summary>
        /// Turns one row into an M_proclass whose Pclassname is ready-made HTML: the tree prefix,
        /// an icon, and a link to the edit page. A row with children gets jia.gif and its direct
        /// child count in parentheses; a row without children gets jian.gif and no count. Top-level
        /// rows, where P_prentid is 0, get their name wrapped in a larger, darker ss element. The
        /// row is added before its children, keeping pre-order.
        /// </summary>
        private void Createlist(System.Data.DataTable dt, ref List<M_proclass> list, System.Data.DataRow item, string curHeader)
        {
            M_proclass pro = new M_proclass();
            pro.ID = Convert.ToInt32(item["ID"]);
            System.Data.DataRow[] foundlist = dt.Select("P_prentid=" + pro.ID);
          
            if (foundlist.Length > 0)
            {
                if (int.Parse(item["P_prentid"].ToString()) == 0)
                {
                    pro.Pclassname = curHeader + "<img src='../images/jia.gif'/><a href='addcgalproclass.aspx?id=" + item["ID"]
                    + "'><ss style='font-size:14px; color:#333'>" + HttpUtility.HtmlEncode(item["P_name"].ToString()) + "(" + foundlist.Length + ")</ss></a>";
                }
                else
                {
                    pro.Pclassname = curHeader + "<img src='../images/jia.gif'/><a href='addcgalproclass.aspx?id=" + item["ID"]
                    + "'>" + HttpUtility.HtmlEncode(item["P_name"].ToString()) + "(" + foundlist.Length + ")</a>";
                }
                
            }
            else
            {
                    if (int.Parse(item["P_prentid"].ToString()) == 0)
                    {
                        pro.Pclassname = curHeader + "<img src='../images/jian.gif'/><a href='addcgalproclass.aspx?id=" + item["ID"]
                 + "'><ss style='font-size:14px;color:#333'>" + HttpUtility.HtmlEncode(item["P_name"].ToString()) + "</ss></a>";
                    }
                    else
                    {
                        pro.Pclassname = curHeader + "<img src='../images/jian.gif'/><a href='addcgalproclass.aspx?id=" + item["ID"]
                 + "'>" + HttpUtility.HtmlEncode(item["P_name"].ToString()) + "</a>";
                    }
            }
            // P_prentid, P_ishome and P_type are parsed directly, so a null or non-numeric value
            // throws here.
            pro.prientid = int.Parse(item["P_prentid"].ToString());
            pro.Paddtime = item["P_addtime"].ToString();
            pro.Pishome =Convert.ToInt32( item["P_ishome"]);
            pro.ptype = Convert.ToInt32(item["P_type"]);
            pro.p_sys = item["P_sys"].ToString();
            pro.p_sort = item["p_sort"].ToString();
            list.Add(pro);
            // Each level adds five &nbsp;. With N standing for those five, a root's first child
            // gets N┣━, and that child's last child gets NN┃N┗━, which keeps a vertical line under
            // the still-open branch.
            for (int i = 0; i <foundlist.Length - 1; i++)
            {
                Createlist(dt, ref list, foundlist[i], curHeader.Replace("┣━", "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;┃").Replace("┗━", "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;┣━") + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;┣━");
            }
            // 递归处理最后一行
            if (foundlist.Length > 0)
            {
                Createlist(dt, ref list, foundlist[foundlist.Length - 1], curHeader.Replace("┣━", "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;┃").Replace("┗━", "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;┣━") + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;┗━");
            }
        }



        protected void CreateLevelDropDown(System.Data.DataTable dt)
        {
            System.Data.DataRow[] foundRows = dt.Select("P_prentid=" + 0);
           
            foreach (System.Data.DataRow row in foundRows)
            {
                CreateLevelDropDownAssistant(dt, ref allItems, row, string.Empty);
            }
        }
        /// <summary>
        /// Same pre-order walk as Createlist, but it yields plain ListItem text with ┣, ┗ and ┃ and
        /// no HTML.
        /// </summary>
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
