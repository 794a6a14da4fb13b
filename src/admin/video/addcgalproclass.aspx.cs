/*
 * Serves the add or edit form for a category with P_type=3. With an id parameter, it loads that
 * category into model and switches type to the edit caption. Otherwise model stays a new empty
 * M_proclass and type keeps the add caption. In both cases, allItems is filled with the tree of
 * P_type=3 categories for the parent dropdown.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using welritra_Data;
using welritra_Model;
using welritra_Tool;
using velvonixui;
namespace velvonix.admin.video
{
    public class addcgalproclass : Userlogin
    {
        public M_proclass model = new M_proclass();
        public string type = "添加";
        public ArrayList allItems = new ArrayList();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (HTMLHelper.GetParm("id") != "")
            {
                int id;
                // A non-numeric id becomes 0, and the ID=0 query result is passed to
                // FirstOrNotFound.
                int.TryParse(HTMLHelper.GetParm("id"), out id);
                model = HTMLHelper.FirstOrNotFound(D_classservices.getlistbyxml(" ID=" + id));
                type = "编辑";
            }
            CreateLevelDropDown(D_classservices.gettablebyxml("P_type=3"));
        }
        protected void CreateLevelDropDown(DataTable dt)
        {
            DataRow[] parentDataRows = dt.Select("P_prentid=" + 0);
            foreach (DataRow parentRow in parentDataRows)
            {
                CreateLevelDropDownAssistant(dt, ref allItems, parentRow, string.Empty);
            }
        }

        private void CreateLevelDropDownAssistant(DataTable dt, ref ArrayList items, DataRow parentRow, string curHeader)
        {
            // Each item's text is the connector prefix plus P_name and its value is the row ID.
            // Children are looked up by that value and walked depth-first; only the last child
            // receives ┗.
            ListItem listItem = new ListItem(curHeader + parentRow["P_name"].ToString(), parentRow["ID"].ToString());
            items.Add(listItem);
            DataRow[] subRows = dt.Select("P_prentid=" + listItem.Value);
            for (int i = 0; i < subRows.Length - 1; i++)
            {
                CreateLevelDropDownAssistant(dt, ref items, subRows[i], curHeader.Replace("┣", "┃").Replace("┗", "┣") + "┣");
            }
            if (subRows.Length > 0)
            {
                CreateLevelDropDownAssistant(dt, ref items, subRows[subRows.Length - 1], curHeader.Replace("┣", "┃").Replace("┗", "┣") + "┗");
            }
        }
    }
}
