/*
 * Plain property classes filled by DbHelper.ToList, one per SQL table or XML store. Properties
 * match columns ignoring case, or through DbHelper's alias table where the names differ. String
 * properties start as "", so a missing column or a NULL cell leaves empty text rather than null.
 */
using System;

namespace welritra_Model
{
    // 产品、案例与文章 (table C_cgal)
    public class M_cgal
    {
        public int ID { get; set; }
        /// <summary>
        /// Filled from the C_class column through the alias table. BasePage.infourl looks this
        /// value up as a class ID in proclass.xml.
        /// </summary>
        public int classnum { get; set; }
        public string C_com { get; set; } = "";
        public string Cimg { get; set; } = "";
        /// <summary>
        /// Filled from the C_content column through the alias table.
        /// </summary>
        public string Content { get; set; } = "";
        /// <summary>
        /// The tests store abouts and aboutnews as comma-separated IDs and tag as comma-separated
        /// tag names.
        /// </summary>
        public string abouts { get; set; } = "";
        public string aboutnews { get; set; } = "";
        public string tag { get; set; } = "";
        public int C_good { get; set; }
        public int C_bad { get; set; }
        public int C_ishome { get; set; }
        public int C_lookcount { get; set; }
        public string C_addtime { get; set; } = "";
    }

    public class M_photo
    {
        public int ID { get; set; }
        public int P_Proid { get; set; }
        public string Big_img { get; set; } = "";
        public string Small_img { get; set; } = "";
        public string Remark { get; set; } = "";
    }

    public class M_News
    {
        /// <summary>
        /// D_News queries sort by this Id.
        /// </summary>
        public int Id { get; set; }
        public string Title { get; set; } = "";
        public string Content { get; set; } = "";
        public int NewsClass { get; set; }
        public string addtime { get; set; } = "";
        public int llcount { get; set; }
        public string tag { get; set; } = "";
        public string about { get; set; } = "";
        public string aboutpro { get; set; } = "";
    }

    public class M_mess
    {
        public int ID { get; set; }
        public string M_Name { get; set; } = "";
        /// <summary>
        /// Filled from the table's M_mess column through the alias table.
        /// </summary>
        public string M_text { get; set; } = "";
        public int M_type { get; set; }
        /// <summary>
        /// The tests treat 1 as unread: a message with 1 shows on the unread list until it is
        /// viewed.
        /// </summary>
        public int M_islook { get; set; }
        public string M_addtime { get; set; } = "";
    }

    public class M_Loginlog
    {
        public int ID { get; set; }
        public string Loginname { get; set; } = "";
        public string Loginip { get; set; } = "";
        /// <summary>
        /// Holds the text written by D_loginlog.Add.
        /// </summary>
        public string Logintime { get; set; } = "";
    }

    public class M_video
    {
        public int ID { get; set; }
        public string Videotitle { get; set; } = "";
        public int V_class { get; set; }
        public string V_url { get; set; } = "";
        public string V_addtime { get; set; } = "";
    }

    // 焦点图
    public class M_focus
    {
        public int ID { get; set; }
        public string fname { get; set; } = "";
        public string flink { get; set; } = "";
        public int ftype { get; set; }
        public string fimg { get; set; } = "";
    }

    public class M_webconfig
    {
        public string gonsiname { get; set; } = "";
        public string W_webinte { get; set; } = "";
        /// <summary>
        /// D_webconfig.Updatestate rewrites this in every row.
        /// </summary>
        public string W_state { get; set; } = "";
    }

    public class M_phonestate
    {
        public string P_state { get; set; } = "";
    }

    public class M_admin
    {
        public int ID { get; set; }
        public string UserName { get; set; } = "";
        /// <summary>
        /// Holds the lowercase hex SHA-256 that D_admin.Login compares against.
        /// </summary>
        public string PassWord { get; set; } = "";
    }

    // 分类 (App_Data/proclass.xml)
    public class M_proclass
    {
        public int ID { get; set; }
        /// <summary>
        /// Pclassname, prientid, ptype, Paddtime and Pishome take the P_name, P_prentid, P_type,
        /// P_addtime and P_ishome elements through the alias table. XPath predicates still use the
        /// element names.
        /// </summary>
        public string Pclassname { get; set; } = "";
        /// <summary>
        /// A value of 0 marks a top class; getprientmodelbyclass climbs these links up to that
        /// class.
        /// </summary>
        public int prientid { get; set; }
        public int ptype { get; set; }
        public string Paddtime { get; set; } = "";
        public int Pishome { get; set; }
        public string p_sys { get; set; } = "";
        public string p_sort { get; set; } = "";
        public string P_jianpin { get; set; } = "";
        public string p_t { get; set; } = "";
        public string p_d { get; set; } = "";
        public string p_k { get; set; } = "";
    }

    // 友情链接与网站地图 (App_Data/link.xml, App_Data/sitemap.xml)
    public class M_link
    {
        /// <summary>
        /// The sitemap file's ID element also lands here, because names match ignoring case.
        /// </summary>
        public int Id { get; set; }
        public string name { get; set; } = "";
        public string website { get; set; } = "";
        public int type { get; set; }
    }

    // 单页 (App_Data/spage.xml)
    public class M_spage
    {
        public int ID { get; set; }
        public string Title { get; set; } = "";
        public string Content { get; set; } = "";
    }
}
