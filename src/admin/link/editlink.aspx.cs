/*
 * Loads the link named by the id parameter, and the friendlinkpic setting, for the edit form.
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
    public partial class editlink : velvonixui.Userlogin
    {
        public M_link link = new M_link();
		public string linkpic;
        protected void Page_Load(object sender, EventArgs e)
        {
         // The id is used as a quoted string with its quotes doubled, so no numeric parse happens
         // here.
         this.link = HTMLHelper.FirstOrNotFound(welritra_Data.D_link.getlistbyxml("Id='" + HTMLHelper.GetParm("id").Replace("'", "''") + "'"));
		linkpic = Utils.GetAppsetting("friendlinkpic");
        }
      
    }
}
