/*
 * Backs the add/edit form for a category. With an id parameter it loads that class into model and
 * switches type from its default label to the edit label; otherwise model stays empty for a new
 * entry. In both cases allItems gets every class with P_type below 4 as an indented tree for
 * choosing a parent.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using welritra_Tool;
using welritra_Data;
using welritra_Model;
using System.Collections;
namespace velvonix.admin.Cgal
{
    public partial class addcgalproclass : velvonixui.Userlogin
    {
        public M_proclass model = new M_proclass();
      public  String type = "添加";
        public ArrayList allItems = new ArrayList();
        protected void Page_Load(object sender, EventArgs e)
        {
            // A non-numeric id makes int.Parse throw before any lookup.
            if (HTMLHelper.GetParm("id") != "")
            {
                model = HTMLHelper.FirstOrNotFound(D_classservices.getlistbyxml(" ID=" + int.Parse(HTMLHelper.GetParm("id"))));
                type = "编辑";
            }
            CreateLevelDropDown(D_classservices.gettablebyxml("P_type<4"));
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
        /// Pre-order walk: a row is added before its children, which are the rows whose P_prentid
        /// equals its ID. Rows whose parent is absent from dt are never reached, and a parent cycle
        /// would recurse without end.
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
