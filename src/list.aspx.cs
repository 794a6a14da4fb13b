/*
 * Renders a public category page chosen by the cid short code. Page_Load loads the category and
 * sets title, description and keywords, with fallbacks when its own values are empty. It finds the
 * parent category through getprientmodelbyclass to fill the side list and headings. Unless ptype
 * is 1, it calls getdatabypro to page the records whose C_class is in the list that getstrpro
 * returns for the category. GetHtmlImageUrlList chooses each record's image: Cimg, then the first
 * img in Content, then a default.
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
using System.Text.RegularExpressions;
using velvonixui;

namespace velvonix
{
    public class list : BasePage
    {
        public  string  where;
        public string  classjp;
        private int pageIndex;
        private int pageSize;
        public string leftname="";
        public string rightname="";
        public string PageStr = "";
        public List<M_cgal> listpros;
        public List<M_proclass> classlist;
        public List<M_cgal> tuijian;
        public M_proclass currmodel;
        public M_proclass printmodel;
        public string title = "";
        public string description="";
        public string keywords = "";     
        protected velvonix.usercontrol.left left1;
        protected void Page_Load(object sender, EventArgs e)
        {
            // classlist holds this lookup only long enough to pick the current category; it is
            // reused below for the parent's children.
            classlist = D_classservices.getlistbyxml("P_jianpin='" + HTMLHelper.GetParm("cid").Replace("'", "''") + "'");
            currmodel = HTMLHelper.FirstOrNotFound(classlist);
            // An empty p_t falls back to the category name, an underscore and webc.gonsiname, so
            // News and Site give News_Site.
            if (currmodel.p_t == "")
            {
                this.title = currmodel.Pclassname + "_" + webc.gonsiname;
            }
            else
            {
                this.title = currmodel.p_t;
            }
            if (currmodel.p_d == "")
            {
                this.description = webc.W_webinte;
            }
            else
            {
                this.description = currmodel.p_d;
            }
            // There is no site-wide fallback for keywords; an empty p_k leaves keywords empty.
            if (currmodel.p_k == "")
            {
                this.keywords = "" ;
            }
            else
            {
                this.keywords = currmodel.p_k;
            }
            //获取父级
            printmodel=new welritra_Data.D_classservices().getprientmodelbyclass(currmodel.ID);
            // The side list shows the categories whose P_prentid is the ID of printmodel.
            classlist = D_classservices.getlistbyxml("P_prentid=" + printmodel.ID);
            this.leftname = printmodel.Pclassname;
            // The link path is the category short code between slashes.
            this.rightname = "<a href='/"+currmodel.P_jianpin+"/'>" + currmodel.Pclassname + "</a>";
            // For ptype 1, no records are loaded, so listpros stays null and PageStr stays empty.
            if (currmodel.ptype != 1)
            {
                getdatabypro();
            }
        }
        /// <summary>
        /// pageSize comes from the listpic setting, or from listnew when ptype is 2. int.Parse
        /// throws if the chosen setting is missing or not numeric.
        /// </summary>
        public void getdatabypro()
        {
                pageIndex = 0;
                pageSize = int.Parse(Utils.GetAppsetting("listpic"));
                // Without cid, where and classjp stay null; the record query and the pager then
                // receive null.
                if (HTMLHelper.GetParm("cid") != "")
                {
                    where = "C_class in(" + new welritra_Data.D_classservices().getstrpro(currmodel.ID) + ")";                    
                    classjp = "/" + currmodel.P_jianpin;
                }
                if (currmodel.ptype == 2)
                {
                    pageSize = int.Parse(Utils.GetAppsetting("listnew"));
                }
                // This overwrites the 0 set above; a missing page parameter means page 1.
                pageIndex = int.Parse((HTMLHelper.GetParm("page") == "" ? "1" : HTMLHelper.GetParm("page")));
                listpros = D_anli.getlistbytable(HTMLHelper.GetPagedTable(D_anli.gettable(where), pageIndex, pageSize));
                PageStr = HTMLHelper.Pagerqiantai(classjp, pageIndex, D_anli.getcount(where), pageSize, 6);
        }
        //获取文章图片
        public string GetHtmlImageUrlList(M_cgal item)
        {
            if (item.Cimg.Length > 0)
            {
                return item.Cimg;
            }
            else
            {
                // Same img src pattern as elsewhere. A record with no Cimg and no img tag gets
                // /images/no.gif.
                Regex r = new Regex(@"<img\b[^<>]*?\bsrc[\s\t\r\n]*=[\s\t\r\n]*[""']?[\s\t\r\n]*(?<imgUrl>[^\s\t\r\n""'<>]*)[^<>]*?/?[\s\t\r\n]*>", RegexOptions.IgnoreCase);

                MatchCollection matches = r.Matches(item.Content);
                int i = 0;
                string[] sUrlList = new String[matches.Count];
                // 取得匹配项列表
                foreach (Match match in matches)
                    sUrlList[i++] = match.Groups["imgUrl"].Value;
                if (sUrlList.Length > 0)
                {
                    return sUrlList[0];
                }
                return "/images/no.gif";
            }
           
        } 
    }
}
