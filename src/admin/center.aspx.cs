/*
 * Loads data for the admin start page: the site configuration and the login log of the admin
 * stored in the session. When that log has more than one entry, log is set to the second one in
 * the order getlist returns; otherwise log stays an empty record.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using welritra_Data;
using welritra_Model;
namespace velvonix.admin
{
    public partial class center : velvonixui.Userlogin
    {
        public String ping = "";
        public M_webconfig mode = new M_webconfig();
        public M_Loginlog log = new  M_Loginlog();        
        public List<M_Loginlog> list = new List<M_Loginlog>();

        protected void Page_Load(object sender, EventArgs e)
        {
            mode = D_webconfig.Getmodel();
            // Needs Session["admin"] to hold an M_admin; quotes in the name are doubled inside the
            // literal.
            list = D_loginlog.getlist(" Loginname='" + (((M_admin)Session["admin"]).UserName ?? "").Replace("'", "''") + "'");
            if (list.Count > 1)
            {
                log = D_loginlog.getlist(" Loginname='" + (((M_admin)Session["admin"]).UserName ?? "").Replace("'", "''") + "'")[1];
            }
       
        }
    }
}
