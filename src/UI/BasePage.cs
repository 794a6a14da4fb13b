using System;
using System.Collections.Generic;
using welritra_Data;
using welritra_Model;

namespace velvonixui
{
    // 前台页面: webc is the site's settings
    public class BasePage : System.Web.UI.Page
    {
        public M_webconfig webc;

        protected override void OnPreInit(EventArgs e)
        {
            webc = D_webconfig.Getmodel();
            base.OnPreInit(e);
        }

        // 详细页地址: imginfo.aspx with the item's class
        public string infourl(M_cgal item)
        {
            List<M_proclass> list = D_classservices.getlistbyxml("ID=" + item.classnum);
            return "/imginfo.aspx?cid=" + (list.Count == 0 ? "" : list[0].P_jianpin) + "&id=" + item.ID;
        }
    }

    // 后台页面: a visitor without Session["admin"] goes to the login page
    public class Userlogin : System.Web.UI.Page
    {
        protected override void OnPreInit(EventArgs e)
        {
            if (Session["admin"] == null)
            {
                Response.Redirect("/admin/newlo/login.aspx");
            }
            base.OnPreInit(e);
        }
    }
}
