/*
 * Handles the admin login form: a GET only renders it, while a POST checks the username and
 * password through D_admin.Login. On failure msg carries the error text for the form. On success
 * the admin is stored in Session["admin"], where the center page reads it, a login record with the
 * client address is added, and the browser is sent to the admin index.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using welritra_Data;
using welritra_Model;
using welritra_Tool;

namespace velvonix.admin.newlo
{
    public partial class login : System.Web.UI.Page
    {
        public string msg = "";

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.HttpMethod == "POST")
            {
                M_admin admin = D_admin.Login(HTMLHelper.GetParm("username"), HTMLHelper.GetParm("password"));
                if (admin == null)
                {
                    msg = "用户名或密码错误";
                    return;
                }
                // Set before the redirect, which ends the response.
                Session["admin"] = admin;
                D_loginlog.Add(admin.UserName, Request.UserHostAddress);
                Response.Redirect("/admin/index.aspx");
            }
        }
    }
}
