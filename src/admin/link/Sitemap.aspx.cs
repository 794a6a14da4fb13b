/*
 * Tells the markup whether URL rewriting is set up. It reads the site's Web.config and sets state
 * to 1 when a rewrite rule named yi exists; otherwise state keeps its default of 0.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;

namespace velvonix.admin.link
{
    public partial class Sitemap : velvonixui.Userlogin
    {
        public int state;
        protected void Page_Load(object sender, EventArgs e)
        {

            XmlDocument doc = new XmlDocument();
            doc.Load(HttpContext.Current.Server.MapPath("/Web.config")); //Web.config
            XmlNodeList node = doc.SelectNodes("configuration/system.webServer/rewrite/rules/rule [@name='yi']");

            if (node.Count >0)
            {
                state = 1;
            }
        }

     
    }
}
