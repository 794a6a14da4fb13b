/*
 * Backs the edit form for a D_anli entry given by the id parameter. When id is present it loads
 * the entry, its photos, the category tree for the class dropdown and all P_type 4 tags.
 * getphotolist renders the photos into photolist as list items for the page script. The markup
 * calls the helper methods: getstate and getnewstate mark checkboxes from the entry's
 * comma-separated lists, and gettagstate marks the selected tags. Without id nothing is loaded and
 * anli stays null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using welritra_Model;
using welritra_Tool;
using welritra_Data;
using System.Collections;
namespace velvonix.admin.Cgal
{
    public partial class editanli : velvonixui.Userlogin
    {
        public List<M_photo> photo = new List<M_photo>();
        /// <summary>
        /// Null unless the id parameter is set; getstate and getnewstate check that parameter
        /// before reading it.
        /// </summary>
        public M_cgal anli;
    
        public string photolist;
        public ArrayList allItems = new ArrayList();
      public  List<M_proclass> taglist = new List<M_proclass>();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (HTMLHelper.GetParm("id") != "")
            {
                anli = HTMLHelper.FirstOrNotFound(D_anli.getlistbywhere("ID=" + int.Parse(HTMLHelper.GetParm("id"))));
                photo = D_photo.getlistbywhere("P_Proid=" + int.Parse(HTMLHelper.GetParm("id")));
                // Needs anli loaded first, since its Cimg marks the current cover photo.
                getphotolist(photo, anli.Cimg);
                CreateLevelDropDown(D_classservices.gettablebyxml("((P_prentid>0 and P_type!=1) or P_prentid=0) and P_type<4"));
              
                taglist = D_classservices.getlistbyxml("P_type=4");
            }
        }
        /// <summary>
        /// Emits one li per photo, with hidden inputs that carry the small image path and remark so
        /// they post back with the form. A null photo list yields an empty string. Values placed in
        /// attributes and text are HTML-encoded.
        /// </summary>
        private void getphotolist(List<M_photo> photo,string photoface)
        {

            StringBuilder sb = new StringBuilder();

            if (photo != null)
            {

                foreach (welritra_Model.M_photo m in photo)
                {
                    sb.Append("<li>\n");
                    //路径
                    sb.Append("<input type=\"hidden\" name=\"hide_photo_name\" value=\"" + HttpUtility.HtmlEncode(m.Small_img) + "\" />\n");
                    //描述
                    sb.Append("<input type=\"hidden\" name=\"hide_photo_remark\" value=\"" + HttpUtility.HtmlEncode(m.Remark) + "\" />\n");
                    sb.Append("<div onclick=\"focus_img(this);\" class=\"img_box");
                    // The cover path, with every S replaced by rect, is compared to the small
                    // image path; a match adds the current class.
                    if (photoface.Replace("S", "rect") == m.Small_img)
                    {
                        sb.Append(" current");
                    }
                    sb.Append("\">\n");
                    // bigsrc takes the big image path with every B replaced by S.
                    sb.Append("<img bigsrc=\"" + HttpUtility.HtmlEncode(m.Big_img.Replace("B", "S")) + "\" src=\"" + HttpUtility.HtmlEncode(m.Small_img) + "\" />");
                    sb.Append("<span class=\"remark\"><i>");
                    if (!string.IsNullOrEmpty(m.Remark))
                    {
                        sb.Append(HttpUtility.HtmlEncode(m.Remark));
                    }
                    else
                    {
                        // Placeholder shown for an empty or null remark.
                        sb.Append("暂无描述...");
                    }
                    sb.Append("</i></span></div>\n");
                    sb.Append("<a onclick=\"show_remark(this);\" href=\"javascript:;\">描述</a><a onclick=\"del_img(this);\" href=\"javascript:;\">删除</a>\n");
                    sb.Append("</li>\n");

                }
            }
            photolist = sb.ToString();
        }
       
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
        /// <summary>
        /// 获取所属分类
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

        /// <summary>
        /// Returns the checked attribute when id is an exact entry of anli.aboutnews split on
        /// commas. Example: with "3,7", id 7 gives checked and id 37 gives empty. Without the id
        /// parameter it returns empty and never touches anli.
        /// </summary>
        public string getnewstate(int id)
        {
            if (HTMLHelper.GetParm("id") != "")
            {
                foreach (string s in anli.aboutnews.Split(','))
                {
                    if (s == id.ToString())
                    {
                        return "checked='checked'";
                    }
                }
                return "";
            }
            return "";
        }

        /// <summary>
        /// Same rule as getnewstate, applied to anli.abouts.
        /// </summary>
        public string getstate(int id)
        {
            if (HTMLHelper.GetParm("id") != "")
            {
                foreach (string s in anli.abouts.Split(','))
                {
                    if (s == id.ToString())
                    {
                        return "checked='checked'";
                    }
                }
                return "";
            }
            return "";
        }
        /// <summary>
        /// Builds one anchor per class in list, marked selected when its name equals an entry of
        /// the comma-separated tag string. Matching is exact and untrimmed: for "a,b" the name b is
        /// selected, but for "a, b" it is not, because the entry is " b".
        /// </summary>
        public string gettagstate(List<welritra_Model.M_proclass>list,string tag)
        {
            string ss = "";
            bool state;

            foreach (M_proclass model in list)
            {
               state =false;
                foreach (string s in tag.Split(','))
                {
                    if (s == model.Pclassname)
                    {
                      state =true;
                    }
                }
                if (state)
                {
                    ss += "<a href='javascript:;' class='tag selected'>"+HttpUtility.HtmlEncode(model.Pclassname)+"</a>";
                }
                else
                {
                    ss +="<a href='javascript:;' class='tag '>" + HttpUtility.HtmlEncode(model.Pclassname) + "</a>";
                }
            }

            return ss;
        }
    }
}
