/*
 * Prepares a news add/edit page. It loads the tag list (P_type 4), then either loads an existing
 * news record when an id query value is present or fills defaults for a new one, and builds the
 * indented category list into allItems. getstate and getprostate compare comma-separated ID
 * strings stored on the loaded record against a given ID to produce a checked attribute, while
 * getclassnamebyid looks up one category name. Page_Load must run before the two state helpers,
 * since they read model.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using welritra_Tool;
using welritra_Model;
using welritra_Data;

namespace velvonix.admin.news
{
    public class addnews : velvonixui.Userlogin
    {
        public ArrayList allItems = new ArrayList();
        public M_News model = new M_News();
        public string type = "添加";
        public List<M_proclass> taglist = new List<M_proclass>();
        protected void Page_Load(object sender, EventArgs e)
        {
            taglist = D_classservices.getlistbyxml("P_type=4");
            if (HTMLHelper.GetParm("id") != "")
            {
                // A non-integer id throws a FormatException from int.Parse.
                model = HTMLHelper.FirstOrNotFound(D_News.getlist(" Id=" + int.Parse(HTMLHelper.GetParm("id"))));
                type = "修改";
            }
            else
            {
                // New records start with today's date as "yyyy-MM-dd" text, a zero llcount and an
                // empty tag.
                model.addtime = DateTime.Now.ToString("yyyy-MM-dd");
                model.llcount = 0;
                model.tag = "";
            }
            CreateLevelDropDown(D_classservices.gettablebyxml("P_type=2"));
        }
        /// <summary>
        /// Returns an empty string when no row has that ID, otherwise the first match's Pclassname.
        /// </summary>
        public string getclassnamebyid(int id)
        {
            List<M_proclass> list = D_classservices.getlistbyxml("ID=" + id);
            return list.Count == 0 ? "" : list[0].Pclassname;
        }
        /// <summary>
        /// Returns the checked attribute only when editing and id appears as a whole item of
        /// model.about. Example: about "3,7,12" gives checked for 7 but not for 1 or 2, because
        /// whole items are compared, not substrings. For new records it always returns "".
        /// </summary>
        public string getstate(int id)
        {
            if (HTMLHelper.GetParm("id") != "")
            {
                string[] classvisit = model.about.Split(',');
                foreach (string str in classvisit)
                {
                    if (str == id.ToString())
                    {
                        return "checked='checked'";
                    }
                }
                return "";
            }
            return "";
        }

        /// <summary>
        /// Same rule as getstate, applied to model.aboutpro instead of model.about.
        /// </summary>
        public string getprostate(int id)
        {
            if (HTMLHelper.GetParm("id") != "")
            {
                string[] classvisit = model.aboutpro.Split(',');
                foreach (string str in classvisit)
                {
                    if (str == id.ToString())
                    {
                        return "checked='checked'";
                    }
                }
                return "";
            }
            return "";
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
            // Non-last children get "┣" and the last gets "┗". Inherited "┣" and "┗" become "┃"
            // and "┣", so the branch lines carry down to deeper levels.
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
