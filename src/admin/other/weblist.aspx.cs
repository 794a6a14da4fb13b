/*
 * Loads a table of site names and URLs from App_Data/weblist.xml into the public dt field on each
 * load.
 */
using System;
using System.Data;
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
    public class weblist : Userlogin
    {
        public DataTable dt;
        protected void Page_Load(object sender, EventArgs e)
        {
            dt = new DataTable();
            // TableName is set before ReadXml because XML rows are matched to the table by element
            // name.
            dt.TableName = "web";
            dt.Columns.Add("webname");
            dt.Columns.Add("url");
            dt.ReadXml(Server.MapPath("/App_Data/weblist.xml"));
        }
    }
}
