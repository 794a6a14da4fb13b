/*
 * Admin frame page; its load handler does no server-side work of its own.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace velvonix.admin
{
    public partial class index : velvonixui.Userlogin
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
