/*
 * Shows one M_cgal record on a public page. Page_Load takes the record from id and checks that it
 * belongs to the category whose P_jianpin equals cid. It then picks related items, the record's
 * category and that category's parent. Afterwards, it adds one view to the record, computes the
 * good and bad percentages and builds the thumbnail strip HTML. The three helpers read anli, so
 * they rely on Page_Load having found the record.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using welritra_Data;
using welritra_Tool;
using welritra_Model;
using System.Collections.Generic;
using velvonixui;
using System.Text;

namespace velvonix
{
    public class imginfo : BasePage
    {
        public string classname="";//分类
        public string good="0.0";
        public string bad = "0.0";
        public M_cgal anli;
        public string imgtext="";
        public string imgsrc = "";
        public string imglink = "";
        public string leftname = "产品中心";
        public M_proclass currmodel;
        public string photoliststr;
        public M_proclass printmodel;
        public List<M_proclass> list;
        public List<M_cgal> tuijian;
        protected velvonix.usercontrol.top top1;
        protected velvonix.usercontrol.left left1;
        protected velvonix.usercontrol.bottom bottom1;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (HTMLHelper.GetParm("id") != "")
            {
                int id;
                int.TryParse(HTMLHelper.GetParm("id"), out id);
                // tuijian first holds the record lookup and is reused twice below: for the
                // category's items, then for the related items.
                tuijian = D_anli.getlistbywhere("ID=" + id);
                if (tuijian.Count == 0)
                {
                     // Server.Transfer ends the current response, so no code below runs for an
                     // unknown id.
                     Server.Transfer("/404.aspx");
                }
                else
                {
                    anli = tuijian[0];
                    // cid is matched against the category short code P_jianpin, not an ID, with
                    // quotes doubled.
                    currmodel = HTMLHelper.FirstOrNotFound(D_classservices.getlistbyxml("P_jianpin='" + HTMLHelper.GetParm("cid").Replace("'", "''") + "'"));
                    tuijian = D_anli.getlistbywhere("C_class =" + currmodel.ID);
                    // The record must be among that category's items; a URL whose cid does not
                    // match the record's category gets the 404 page.
                    if (tuijian.FindAll(p => p.ID == anli.ID).Count == 0)
                    {
                        Server.Transfer("/404.aspx");
                    }
                    else
                    {
                        // abouts is used as the body of an ID in (...) list. When it is present,
                        // those records replace the category's items as the related list.
                        if (anli.abouts != "")
                        {
                            tuijian = D_anli.getlistbywhere("ID in (" + anli.abouts + ")");
                        }
                        // Takes the category from the record's own classnum; indexing [0] expects
                        // a category with that ID to exist.
                        currmodel = D_classservices.getlistbyxml("ID=" + anli.classnum)[0];
                        this.classname = currmodel.Pclassname;
                        // list holds the categories whose parent has ID 10.
                        list = D_classservices.getlistbyxml("P_prentid=" + 10);
                        printmodel=new  D_classservices().getprientmodelbyclass(currmodel.ID);
                    }
                    
                }
            }
            else
            {
                // Without id, the response ends here and the helper calls below do not run.
                Response.End();
            }
              reflushcount();
            getgoodbad();
            getphotolist();
        }
        private void getgoodbad()
        {
            // Guarded so there is no division by zero when nobody has voted. For example, good 2
            // and bad 1 give 2/3, formatted as 0.667, times 100 gives "66.7", and bad gives
            // "33.3".
            if (anli.C_good+anli.C_bad>0)
            {
                good = (double.Parse(((double)anli.C_good / (anli.C_bad + anli.C_good)).ToString("0.000")) * 100).ToString();
                bad= (double.Parse(((double)anli.C_bad / (anli.C_bad + anli.C_good)).ToString("0.000")) * 100).ToString();
            }
        }
        /// <summary>
        /// Raises C_lookcount by one for the record, reading id from Request.QueryString directly.
        /// </summary>
        private void reflushcount()
        {
            int id;
            int.TryParse(Request.QueryString["id"], out id);
            D_anli.Editbywhere(" C_lookcount=C_lookcount+1", " ID=" + id);
        }
        /// <summary>
        /// Builds one li per photo of the record. The photo whose Big_img, with every B replaced by
        /// S, equals anli.Cimg is marked zoomThumbActive. In each link's rel, smallimage is Big_img
        /// and largeimage replaces every B with R; the thumbnail replaces every B with rect.
        /// </summary>
        private void getphotolist()
        {
            StringBuilder stb = new StringBuilder();
            int id;
            int.TryParse(HTMLHelper.GetParm("id"), out id);
            List<M_photo> list = D_photo.getlistbywhere("P_Proid=" + id);
            foreach (var item in list)
            {
                if (item.Big_img.Replace("B", "S")==anli.Cimg)
                {
                    stb.Append("<li><a class='zoomThumbActive'   href='javascript:void(0);' rel=\"{gallery: 'gal1', smallimage: '" + item.Big_img + "',largeimage:'" + item.Big_img.Replace("B", "R") + "'}\"><img src='" + item.Big_img.Replace("B", "rect") + "' height=\"60px\" width=\"60px\"></a></li>");
                }
                else
                {
                    stb.Append("<li> <a href='javascript:void(0);' rel=\"{gallery: 'gal1', smallimage: '" + item.Big_img + "',largeimage:'" + item.Big_img.Replace("B", "R") + "'}\"><img src='" + item.Big_img.Replace("B", "rect") + "' height=\"60px\" width=\"60px\"></a></li>");
                }
            }
            photoliststr = stb.ToString();
        }
    }
}
