/*
 * Reads the foucespic application setting into a public field for the image add page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using welritra_Tool;
using welritra_Data;
using velvonixui;
namespace velvonix.admin.webimg
{
    public class addimg : Userlogin
    {
        public string foucespic;
        protected void Page_Load(object sender, EventArgs e)
        {
            foucespic = Utils.GetAppsetting("foucespic");
        }
    }
}
