/*
 * Shows one message chosen by the id query value, then updates its record with M_islook set to 0.
 * The message is read before the update, so ms holds the value from before the change.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using welritra_Data;
using welritra_Tool;
using welritra_Model;
namespace velvonix.admin.mess
{
    public partial class Messlook : velvonixui.Userlogin
    {
        public M_mess ms = new M_mess();
        protected void Page_Load(object sender, EventArgs e)
        {

            // A missing or non-numeric id throws before anything is updated.
            ms = welritra_Data.D_mess.getmodelbyid(int.Parse(Request.QueryString["id"].ToString()));
            Method.UpdateRecord("M_Message", " ID=" + int.Parse(Request.QueryString["id"].ToString()), " M_islook=0");

        }
    }
}
