/*
 * Loads a category record for editing when an id query value is given, then flattens every
 * category row of P_type 2 into an indented list of name/ID items. Page_Load fills model and type
 * first, then CreateLevelDropDown starts from rows whose P_prentid is 0.
 * CreateLevelDropDownAssistant recurses depth-first from there, appending each node before its
 * children to the shared allItems list.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using welritra_Tool;
using welritra_Model;
using welritra_Data;

namespace velvonix.admin.news
{
    public class addnewclass : velvonixui.Userlogin
    {
        public M_proclass model = new M_proclass();
        public string type = "添加";
        public ArrayList allItems = new ArrayList();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (HTMLHelper.GetParm("id") != "")
            {
                // int.Parse throws a FormatException when the id value is not an integer, so a
                // malformed id fails the request here.
                model = HTMLHelper.FirstOrNotFound(D_classservices.getlistbyxml(" ID=" + int.Parse(HTMLHelper.GetParm("id"))));
                type = "编辑";
            }
            CreateLevelDropDown(D_classservices.gettablebyxml("P_type=2"));
        }

        protected void CreateLevelDropDown(DataTable dt)
        {
            //get the root category
            //因为tree中的节点绑定客户端脚本，所以不能使用每个节点都这么绑定的方式，为了方便，直接才用<select>和<option>绑定了。
            DataRow[] parentRows = dt.Select("P_prentid=" + 0);
            foreach (DataRow dr in parentRows)
            {
                CreateLevelDropDownAssistant(dt, ref allItems, dr, string.Empty);
            }
        }

        //工具方法
        private void CreateLevelDropDownAssistant(DataTable dt, ref ArrayList items, DataRow parentRow, string curHeader)
        {
            //建立一个根节点。

            ListItem item = new ListItem(curHeader + parentRow["P_name"].ToString(), parentRow["ID"].ToString());
            items.Add(item);
            //递归创建子节点。
            DataRow[] childItems = dt.Select("P_prentid=" + item.Value);
            for (int i = 0; i < childItems.Length - 1; i++)
            {
                // Every child except the last gets "┣". The header passed down turns ancestor "┣"
                // into "┃" and "┗" into "┣", in that order. Example: under a non-last child headed
                // "┣", grandchildren start "┃┣" or "┃┗".
                CreateLevelDropDownAssistant(dt, ref items, childItems[i], curHeader.Replace("┣", "┃").Replace("┗", "┣") + "┣");
            }
            if (childItems.Length > 0)
            {
                CreateLevelDropDownAssistant(dt, ref items, childItems[childItems.Length - 1], curHeader.Replace("┣", "┃").Replace("┗", "┣") + "┗");
            }
        }
    }
}
