/*
 * Loads every class with P_type 4, the same set the entry forms offer as tags, for the tag page.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using welritra_Data;
using welritra_Model;
namespace velvonix.admin.news
{
    public partial class tag : velvonixui.Userlogin
    {
        public List<M_proclass> list = new List<M_proclass>();
        protected void Page_Load(object sender, EventArgs e)
        {
            list = D_classservices.getlistbyxml("P_type=4");
        }
    }
}
