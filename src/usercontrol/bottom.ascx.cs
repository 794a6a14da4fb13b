/*
 * Copies the host BasePage's site settings into webc for the footer; any other host page fails the
 * cast.
 */
using System;
using welritra_Model;

namespace velvonix.usercontrol
{
    // 页脚
    public class bottom : System.Web.UI.UserControl
    {
        public M_webconfig webc;

        protected void Page_Load(object sender, EventArgs e)
        {
            webc = ((velvonixui.BasePage)Page).webc;
        }
    }
}
