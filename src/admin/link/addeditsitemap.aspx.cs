/*
 * Backs the sitemap entry form. With an id parameter it loads that entry from D_sitemap into link;
 * otherwise link stays an empty M_link for a new entry.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using welritra_Data;
using welritra_Tool;
using welritra_Model;
namespace velvonix.admin.link
{
    public partial class addeditsitemap : velvonixui.Userlogin
    {
        public M_link link = new M_link();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (HTMLHelper.GetParm("id")!="")
            {


                link = HTMLHelper.FirstOrNotFound(welritra_Data.D_sitemap.getlist("ID=" + int.Parse(HTMLHelper.GetParm("id"))));
            }
        }
    }
}
