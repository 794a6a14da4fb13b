/*
 * On every request, calls D_webconfig.Updatestate with "0" and writes a fixed message to the
 * response, without reading any parameter.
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

namespace velvonix
{
    public class emalljh : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            D_webconfig.Updatestate("0");
            Response.Write("激活成功，若您有网站留言，我们会第一时间发送邮件通知您");
        }
    }
}
