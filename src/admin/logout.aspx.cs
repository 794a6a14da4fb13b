/*
 * Logs the admin out: it clears all session values, including the admin stored at login, then
 * redirects to the login page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace velvonix.admin
{
    public partial class logout : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;

        protected void Page_Load(object sender, EventArgs e)
        {
            Session.Clear();
            Response.Redirect("newlo/login.aspx");
        }
    }
}
