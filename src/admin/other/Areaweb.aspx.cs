/*
 * Page_Load is empty, so the page adds no behavior of its own beyond what it inherits from
 * Userlogin.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using welritra_Tool;
using welritra_Model;
using welritra_Data;
using velvonixui;
namespace velvonix.admin.other
{
    public class Areaweb : Userlogin
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
