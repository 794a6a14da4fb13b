/*
 * On each load, puts the proclass.xml classes whose parent ID is 2 into proclass for the sidebar
 * markup.
 */
using System;
using System.Collections.Generic;
using welritra_Data;
using welritra_Model;

namespace velvonix.usercontrol
{
    // 左栏: the product classes
    public class left : System.Web.UI.UserControl
    {
        public List<M_proclass> proclass;

        protected void Page_Load(object sender, EventArgs e)
        {
            proclass = D_classservices.getlistbyxml("P_prentid=2");
        }
    }
}
