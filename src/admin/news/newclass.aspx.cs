/*
 * Shows the category table (P_type 2) in one of three ways: the direct children of a cid value,
 * the rows whose P_name matches a key value, or, with neither, the whole tree flattened into list
 * with indented names and icons. The same DataTable, loaded once, feeds both the optional tree
 * list and the allItems name/ID list that CreateLevelDropDown always builds. Createlist and
 * CreateLevelDropDownAssistant share one recursion pattern. Each appends the current row, then
 * recurses into its children, marking the last child differently from the rest.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using welritra_Tool;
using welritra_Model;
using welritra_Data;
using velvonixui;

namespace velvonix.admin.news
{
    public class newclass : Userlogin
    {
        public DataTable dt;
        public List<M_proclass> list = new List<M_proclass>();
        public ArrayList allItems = new ArrayList();
        protected void Page_Load(object sender, EventArgs e)
        {
            dt = D_classservices.gettablebyxml("P_type=2");
            // cid takes precedence over key. When either is set, list holds only the matching rows
            // from a fresh query, with no tree prefixes or icons added.
            if (HTMLHelper.GetParm("cid") != "")
            {
                list = D_classservices.getlistbyxml("P_type=2 and P_prentid=" + int.Parse(HTMLHelper.GetParm("cid")));
            }
            else if (HTMLHelper.GetParm("key") != "")
            {
                list = D_classservices.getlistbyxml(string.Format("P_type=2 and contains(P_name,'{0}')", HTMLHelper.GetParm("key")));
            }
            else
            {
                CreatelistDropDown(dt);
            }
            CreateLevelDropDown(dt);
        }
        protected void CreatelistDropDown(DataTable dt)
        {
            //get the root category
            //因为tree中的节点绑定客户端脚本，所以不能使用每个节点都这么绑定的方式，为了方便，直接才用<select>和<option>绑定了。
            DataRow[] parentRows = dt.Select("P_prentid=" + 0);
            foreach (DataRow dr in parentRows)
            {
                Createlist(dt, ref list, dr, string.Empty);
            }
        }
        //工具方法
        private void Createlist(DataTable dt, ref List<M_proclass> list, DataRow item, string curHeader)
        {
            M_proclass m = new M_proclass();
            m.ID = Convert.ToInt32(item["ID"]);
            DataRow[] childItems = dt.Select("P_prentid=" + m.ID);
            if (childItems.Length != 0)
            {
                // Rows with children show the jia.gif icon and their child count: a row named News
                // with 3 children becomes the prefix, the icon, then "News(3)". Leaf rows show
                // jian.gif and no count.
                m.Pclassname = curHeader + "<img src='../images/jia.gif'/>" + item["P_name"].ToString() + "(" + childItems.Length + ")";
            }
            else
            {
                m.Pclassname = curHeader + "<img src='../images/jian.gif'/>" + item["P_name"].ToString();
            }
            m.prientid = int.Parse(item["P_prentid"].ToString());
            m.Paddtime = item["P_addtime"].ToString();
            m.Pishome = Convert.ToInt32(item["P_ishome"]);
            m.p_sys = item["P_sys"].ToString();
            m.p_sort = item["p_sort"].ToString();
            list.Add(m);
            //递归创建子节点。
            
            for (int i = 0; i < childItems.Length - 1; i++)
            {
                // The header passed down converts "┣" to "┃" before converting "┗" to "┣", so a
                // last child's own marker becomes "┣", not "┃". Example: under a last child headed
                // "┗", its children start "┣┣" or "┣┗".
                Createlist(dt, ref list, childItems[i], curHeader.Replace("┣", "┃").Replace("┗", "┣") + "┣");
            }
            if (childItems.Length > 0)
            {
                Createlist(dt, ref list, childItems[childItems.Length - 1], curHeader.Replace("┣", "┃").Replace("┗", "┣") + "┗");
            }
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
                CreateLevelDropDownAssistant(dt, ref items, childItems[i], curHeader.Replace("┣", "┃").Replace("┗", "┣") + "┣");
            }
            if (childItems.Length > 0)
            {
                CreateLevelDropDownAssistant(dt, ref items, childItems[childItems.Length - 1], curHeader.Replace("┣", "┃").Replace("┗", "┣") + "┗");
            }
        }
    }
}
