/*
 * Reads the friendlinkpic app setting into linkpic for the add-link form's markup.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using welritra_Tool;

namespace velvonix.admin.link
{
    public partial class add : velvonixui.Userlogin
    {
		public string linkpic;
        protected void Page_Load(object sender, EventArgs e)
        {
			
			linkpic = Utils.GetAppsetting("friendlinkpic");
        }
    }
}
