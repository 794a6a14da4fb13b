/*
 * Loads the foucespic setting and the focus image named by the id parameter for the edit form. A
 * missing or non-numeric id becomes 0, and that lookup's result goes through FirstOrNotFound.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using welritra_Tool;
using welritra_Data;
using welritra_Model;
using velvonixui;
namespace velvonix.admin.webimg
{
    public class editfouces :Userlogin
    {
        public M_focus fou = new M_focus();
        public string foucespic;
        protected void Page_Load(object sender, EventArgs e)
        {
          foucespic = Utils.GetAppsetting("foucespic");
          int id;
          int.TryParse(HTMLHelper.GetParm("id"), out id);
          fou = HTMLHelper.FirstOrNotFound(D_focus.getlistbywhere("ID=" + id));
        }
    }
}
