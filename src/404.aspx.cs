/*
 * Serves the not-found page: on load it discards any buffered output and marks the response with
 * status 404.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace velvonix
{
    public partial class _4041 : velvonixui.BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Response.Clear();
            Response.StatusCode = 404;
        }
    }
}
