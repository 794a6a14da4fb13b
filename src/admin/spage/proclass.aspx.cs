/*
 * Builds the admin view of categories with P_type=1. Page_Load first loads every such row into dt.
 * It then fills list with one of three things: the direct children of cid, a name search on key,
 * or, when neither is given, the whole tree in depth-first order with connector prefixes. allItems
 * is always filled from the same table as dropdown items. Both tree walks start at rows whose
 * P_prentid is 0 and find children through dt.Select on the parent ID, so they see only rows held
 * in dt.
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
using welritra_Tool;
using welritra_Data;
using welritra_Model;
using System.Collections.Generic;
using velvonixui;
namespace velvonix.admin.spage
{
    public class proclass : Userlogin
    {
        public List<M_proclass> list = new List<M_proclass>();
        public DataTable dt;
        public ArrayList allItems = new ArrayList();

        protected void Page_Load(object sender, EventArgs e)
        {
            // dt is loaded before the branch because both the tree list and the dropdown read it.
            dt = D_classservices.gettablebyxml("P_type=1");
            if (HTMLHelper.GetParm("cid") != "")
            {
                int cid;
                // A non-numeric cid leaves cid at 0, so the query then returns the rows whose
                // parent is 0.
                int.TryParse(HTMLHelper.GetParm("cid"), out cid);
                list = D_classservices.getlistbyxml("P_type=1 and P_prentid=" + cid);
            }
            else if (HTMLHelper.GetParm("key") != "")
            {
                list = D_classservices.getlistbyxml(string.Format("P_type=1 and contains(P_name,'{0}')",HTMLHelper.GetParm("key").Replace("'", "''")));
            }
            else
            { CreatelistDropDown(dt); }
            CreateLevelDropDown(dt);
        }
        protected void CreatelistDropDown(DataTable dt)
        {
            // Only rows with P_prentid 0 start a walk; a row whose parent ID is absent from dt is
            // never reached.
            DataRow[] parentDataRows = dt.Select("P_prentid=" + 0);
            foreach (DataRow parentRow in parentDataRows)
            {
                Createlist(dt, ref list, parentRow, string.Empty);
            }
        }
        /// <summary>
        /// Adds item to list and then recurses into its children, so each parent comes before its
        /// whole subtree. To build a child's prefix, every ┣ in curHeader becomes ┃ and every ┗
        /// becomes ┣, and then ┣ is appended, or ┗ for the last child. For example, a root's
        /// children get ┣ and ┗, and a child of a ┣ row gets ┃┣ or ┃┗.
        /// </summary>
        private void Createlist(DataTable dt, ref List<M_proclass> list, DataRow item, string curHeader)
        {
            M_proclass mod = new M_proclass();
            mod.ID = Convert.ToInt32(item["ID"]);
            DataRow[] subRows = dt.Select("P_prentid=" + mod.ID);
            if (subRows.Length > 0)
            {
                // A parent shows the jia image and its child count, so a row with three children
                // reads Name(3); a leaf shows the jian image and no count.
                mod.Pclassname = curHeader + "<img src='../images/jia.gif'/>" + item["P_name"].ToString() + "(" + subRows.Length + ")";
            }
            else
            {
                mod.Pclassname = curHeader + "<img src='../images/jian.gif'/>" + item["P_name"].ToString();
            }
            mod.prientid =int.Parse(item["P_prentid"].ToString());
            mod.P_jianpin = item["P_jianpin"].ToString();
            mod.Paddtime = item["P_addtime"].ToString();
            mod.Pishome =Convert.ToInt32(item["P_ishome"]);
            mod.p_sys = item["p_sys"].ToString();
            list.Add(mod);
            // Every child except the last gets ┣ here; the last is handled below so it can take ┗.
            // With no children the loop bound is -1, and neither step runs.
            for (int i = 0; i < subRows.Length - 1; i++)
            {
                Createlist(dt, ref list, subRows[i], curHeader.Replace("┣", "┃").Replace("┗", "┣") + "┣");
            }
            if (subRows.Length > 0)
            {
                Createlist(dt, ref list, subRows[subRows.Length - 1], curHeader.Replace("┣", "┃").Replace("┗", "┣") + "┗");
            }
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
            // Same walk as Createlist, but each row becomes a ListItem whose text is the prefix
            // plus P_name and whose value is the row ID. That value is then reused as the parent
            // ID when looking up children.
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
