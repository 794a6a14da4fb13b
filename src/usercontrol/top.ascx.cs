/*
 * Gives the header webc from the host BasePage, and nav as the top classes (parent 0) whose P_type
 * is below 4.
 */
using System;
using System.Collections.Generic;
using welritra_Data;
using welritra_Model;

namespace velvonix.usercontrol
{
    // 页头: the site name and the top classes
    public class top : System.Web.UI.UserControl
    {
        public M_webconfig webc;
        public List<M_proclass> nav;

        protected void Page_Load(object sender, EventArgs e)
        {
            webc = ((velvonixui.BasePage)Page).webc;
            nav = D_classservices.getlistbyxml("P_prentid=0 and P_type<4");
        }
    }
}
