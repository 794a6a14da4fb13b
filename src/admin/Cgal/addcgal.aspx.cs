/*
 * Prepares the add form for an M_cgal entry. On load it fills allItems with an indented category
 * tree for a dropdown, and fills taglist with every class of P_type 4. The tree comes from one
 * table query, walked recursively from its root rows. The markup can call getclassnamebyid to look
 * up a single class name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using welritra_Model;
using welritra_Data;
using System.Collections;

namespace velvonix.admin.Cgal
{
    public partial class addcgal : velvonixui.Userlogin
    {
        public ArrayList allItems = new ArrayList();
      public  List<M_proclass> taglist = new List<M_proclass>();   
        protected void Page_Load(object sender, EventArgs e)
        {
            // Type-1 rows are kept only at the root, so rows below a non-root type-1 row never
            // appear, because the walk reaches rows only through their parents.
            CreateLevelDropDown(D_classservices.gettablebyxml("((P_prentid>0 and P_type!=1) or P_prentid=0 ) and P_type<4"));
            taglist = D_classservices.getlistbyxml("P_type=4");
           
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
        /// Adds parentRow, then recurses depth-first into its children, so each child follows its
        /// parent in allItems. The parent's prefix is rewritten before extending it: ┣ becomes ┃,
        /// then ┗ becomes ┣. Example: A with children B and C gives A, ┣B, ┗C, and an only child D
        /// of B gets ┃┗D.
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
            if (foundRows.Length > 0)
            {
                CreateLevelDropDownAssistant(dt, ref items, foundRows[foundRows.Length - 1], curHeader.Replace("┣", "┃").Replace("┗", "┣") + "┗");
            }
        }

        /// <summary>
        /// Returns an empty string when no class has that ID.
        /// </summary>
        public string getclassnamebyid(int id)
        {
            List<M_proclass> _class = D_classservices.getlistbyxml("ID=" + id);
            if (_class.Count == 0)
            {
                return "";
            }
            return _class[0].Pclassname;
        }
    }
}
