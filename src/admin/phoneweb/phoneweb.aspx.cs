/*
 * Fetches the M_phonestate record from D_phonestate.Getmodel on every load and keeps it in the
 * public web field.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using velvonixui;
using welritra_Tool;
using welritra_Model;
using welritra_Data;


namespace velvonix.admin.phoneweb
{
    public class phoneweb : Userlogin
    {
        public M_phonestate web = new M_phonestate();
        protected void Page_Load(object sender, EventArgs e)
        {
            web = D_phonestate.Getmodel();
        }
    }
}
