using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace velvonix.admin.newlo
{
    public partial class login : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
