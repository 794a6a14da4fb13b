/*
 * Loads the lists shown on the home page. These are focus images with ftype 0, products from the
 * classes that getstrpro(2) names, record lists from the categories with IDs 9, 6, 7, 8 and 10,
 * all filtered by C_ishome=0, and links with type 0. GetHtmlImageUrlList picks an image for a
 * record: its own Cimg, else the first img src in its Content, else a default image.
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
using System.Text.RegularExpressions;

namespace velvonix
{
    public class index : BasePage
    {
        public List<M_cgal> allpro;
        public List<M_cgal> pro;
        public List<M_cgal> jidi;
        public List<M_cgal> gongsi;
        public List<M_cgal> wenti;
        public List<M_cgal> hangye;
        public List<M_cgal> anli;
        public List<M_cgal> shipin;
        public List<M_cgal> zizhi;
        public List<M_link> list;
        public List<M_link> imglist;
        public List<M_proclass> classlist;
        public List<M_focus> foucesbomlist;
        protected void Page_Load(object sender, EventArgs e)
        {
            foucesbomlist = D_focus.getlistbywhere("ftype=0");
            pro = D_anli.getlistbywhere(8, "C_ishome=0 and C_class in("+new D_classservices().getstrpro(2)+")");
            anli = D_anli.getlistbywhere(4, "C_ishome=0 and C_class =9");
            gongsi = D_anli.getlistbywhere(7, "C_ishome=0 and C_class =6");
            hangye = D_anli.getlistbywhere(7, "C_ishome=0 and C_class =7");
            wenti = D_anli.getlistbywhere(7, "C_ishome=0 and C_class =8");
            zizhi = D_anli.getlistbywhere(4, "C_ishome=0 and C_class=10");
            list =D_link.getlistbyxml("type=0");
        }
        public string GetHtmlImageUrlList(M_cgal item)
        {
            if (item.Cimg.Length > 0)
            {
                return item.Cimg;
            }
            else
            {
                // Matches img tags and captures the src value, quoted or not and with optional
                // whitespace around the equals sign. The capture stops at whitespace, a quote or
                // an angle bracket, so <img src="/up/a.jpg" alt=x> yields /up/a.jpg.
                Regex r = new Regex(@"<img\b[^<>]*?\bsrc[\s\t\r\n]*=[\s\t\r\n]*[""']?[\s\t\r\n]*(?<imgUrl>[^\s\t\r\n""'<>]*)[^<>]*?/?[\s\t\r\n]*>", RegexOptions.IgnoreCase);

                MatchCollection matches = r.Matches(item.Content);
                int i = 0;
                string[] sUrlList = new String[matches.Count];
                // 取得匹配项列表
                foreach (Match match in matches)
                    sUrlList[i++] = match.Groups["imgUrl"].Value;
                // Only the first image found is used; content with no img tag gets the default
                // path.
                if (sUrlList.Length > 0)
                {
                    return sUrlList[0];
                }
                return "/img/torreno_45.jpg";
            }
           
        } 
    }
}
