/*
 * Static gateway classes turn the SQLite tables and the App_Data XML stores into lists of models.
 * SQL classes build a select from a caller's where text and pass it to DbHelper.Query. XML classes
 * pass an XPath predicate to DbHelper.XmlTable. DbHelper.ToList maps either result onto the model.
 * Four methods bind values as @p parameters: the message lookup, the login log insert, the state
 * update and the admin login. Every other where, set or sql string goes into the statement exactly
 * as given, so callers must pass complete SQL text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Cryptography;
using System.Text;
using welritra_Model;

namespace welritra_Data
{
    // 产品、案例与文章
    public class D_anli
    {
        /// <summary>
        /// Reads every matching C_cgal row through gettable, newest ID first. The C_class and
        /// C_content columns land in classnum and Content through DbHelper's alias table.
        /// </summary>
        public static List<M_cgal> getlistbywhere(string where)
        {
            return getlistbytable(gettable(where));
        }

        /// <summary>
        /// Uses the same order as the one-argument overload but is capped by SQLite's limit; top 0
        /// gives an empty list.
        /// </summary>
        public static List<M_cgal> getlistbywhere(int top, string where)
        {
            return getlistbysql("select * from C_cgal where " + where + " order by ID desc limit " + top);
        }

        /// <summary>
        /// The where text must be a complete SQLite condition over C_cgal columns, such as
        /// C_class=505, because it sits between where and order by.
        /// </summary>
        public static DataTable gettable(string where)
        {
            return DbHelper.Query("select * from C_cgal where " + where + " order by ID desc");
        }

        public static List<M_cgal> getlistbytable(DataTable dt)
        {
            return DbHelper.ToList<M_cgal>(dt);
        }

        /// <summary>
        /// Counts with the same where text, so the count matches the length of
        /// getlistbywhere(where).
        /// </summary>
        public static int getcount(string where)
        {
            return DbHelper.Count("C_cgal", where);
        }

        public static List<M_cgal> getlistbysql(string sql)
        {
            return getlistbytable(DbHelper.Query(sql));
        }

        /// <summary>
        /// Takes set before where but passes them to UpdateRecord as where, then set, which is that
        /// method's order. The result is the number of rows changed.
        /// </summary>
        public static int Editbywhere(string set, string where)
        {
            return Method.UpdateRecord("C_cgal", where, set);
        }
    }

    // 分类 (App_Data/proclass.xml)
    public class D_classservices
    {
        public static List<M_proclass> getlistbyxml(string where)
        {
            return DbHelper.ToList<M_proclass>(gettablebyxml(where));
        }

        /// <summary>
        /// The where here is an XPath predicate over element names, such as P_prentid=2, not SQL.
        /// </summary>
        public static DataTable gettablebyxml(string where)
        {
            return DbHelper.XmlTable("proclass.xml", where);
        }

        // the class and all classes below it: "id,child,grandchild..."
        public string getstrpro(int id)
        {
            string ids = id.ToString();
            // Recurses depth-first in file order. Example: 500 has children 501 and 502, and 503
            // sits under 501; this gives "500,501,503,502". A leaf gives only its own id. The
            // parent links must form a tree, because a class that is its own ancestor never ends
            // the recursion.
            foreach (M_proclass child in getlistbyxml("P_prentid=" + id))
            {
                ids += "," + getstrpro(child.ID);
            }
            return ids;
        }

        // the top class (P_prentid=0) above the class
        public M_proclass getprientmodelbyclass(int id)
        {
            // Indexing [0] throws when no class has this ID, and that includes a parent ID that
            // points at a missing class.
            M_proclass model = getlistbyxml("ID=" + id)[0];
            // Climbs one parent per call until prientid is 0. For 503 under 501 under 500, it
            // reads 503, then 501, then 500, and returns 500's model.
            return model.prientid == 0 ? model : getprientmodelbyclass(model.prientid);
        }
    }

    // 友情链接 (App_Data/link.xml)
    public class D_link
    {
        public static List<M_link> getlistbyxml(string where)
        {
            return getlistbytable(gettablebyxml(where));
        }

        public static DataTable gettablebyxml(string where)
        {
            return DbHelper.XmlTable("link.xml", where);
        }

        public static List<M_link> getlistbytable(DataTable dt)
        {
            return DbHelper.ToList<M_link>(dt);
        }

        public static int getcount(string where)
        {
            // Loads and filters the whole file again on every call, then counts the matched rows.
            return gettablebyxml(where).Rows.Count;
        }
    }

    // 网站地图 (App_Data/sitemap.xml)
    public class D_sitemap
    {
        public static List<M_link> getlist(string where)
        {
            // Sitemap entries reuse M_link, so their element names must match its properties,
            // ignoring case.
            return DbHelper.ToList<M_link>(DbHelper.XmlTable("sitemap.xml", where));
        }
    }

    // 单页 (App_Data/spage.xml)
    public class D_spage
    {
        public static DataTable gettablebyxml(string where)
        {
            return DbHelper.XmlTable("spage.xml", where);
        }

        public static List<M_spage> getlistbytable(DataTable dt)
        {
            return DbHelper.ToList<M_spage>(dt);
        }

        public static int getcount(string where)
        {
            return gettablebyxml(where).Rows.Count;
        }
    }

    // 焦点图
    public class D_focus
    {
        public static List<M_focus> getlistbywhere(string where)
        {
            // The table is named F_fcous, and getcount uses the same name.
            return getlistbysql("select * from F_fcous where " + where + " order by ID desc");
        }

        public static List<M_focus> getlistbysql(string sql)
        {
            return DbHelper.ToList<M_focus>(DbHelper.Query(sql));
        }

        public static int getcount(string where)
        {
            return DbHelper.Count("F_fcous", where);
        }
    }

    public class D_photo
    {
        public static List<M_photo> getlistbywhere(string where)
        {
            // Photos come oldest ID first, unlike the descending lists elsewhere in this file.
            return DbHelper.ToList<M_photo>(DbHelper.Query("select * from P_photo where " + where + " order by ID"));
        }
    }

    public class D_News
    {
        public static List<M_News> getlist(string where)
        {
            return getlistbysql("select * from D_News where " + where + " order by Id desc");
        }

        public static List<M_News> getlistbysql(string sql)
        {
            return DbHelper.ToList<M_News>(DbHelper.Query(sql));
        }

        public static int getcount(string where)
        {
            return DbHelper.Count("D_News", where);
        }
    }

    // 留言与订单
    public class D_mess
    {
        public static M_mess getmodelbyid(int id)
        {
            // Binds id as @p0; [0] throws when no message has that ID.
            return DbHelper.ToList<M_mess>(DbHelper.Query("select * from M_Message where ID=@p0", id))[0];
        }

        public static List<M_mess> getlistbysql(string sql)
        {
            return DbHelper.ToList<M_mess>(DbHelper.Query(sql));
        }

        public static int getcount(string where)
        {
            return DbHelper.Count("M_Message", where);
        }
    }

    // 登录日志, newest first
    public class D_loginlog
    {
        public static List<M_Loginlog> getlist(string where)
        {
            // Sorts newest first by ID, which follows insert order rather than the Logintime text.
            return getlistbysql("select * from L_loginlog where " + where + " order by ID desc");
        }

        public static List<M_Loginlog> getlistbysql(string sql)
        {
            return DbHelper.ToList<M_Loginlog>(DbHelper.Query(sql));
        }

        public static int getcount(string where)
        {
            return DbHelper.Count("L_loginlog", where);
        }

        public static void Add(string name, string ip)
        {
            // Logintime is stored as local time text in a fixed-width, year-first format, so
            // sorting that text also sorts by time.
            DbHelper.Execute("insert into L_loginlog (Loginname, Loginip, Logintime) values (@p0, @p1, @p2)", name, ip, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        }
    }

    public class D_video
    {
        public static List<M_video> getlistbysql(string sql)
        {
            return DbHelper.ToList<M_video>(DbHelper.Query(sql));
        }

        public static int getcount(string where)
        {
            return DbHelper.Count("V_video", where);
        }
    }

    public class D_webconfig
    {
        public static M_webconfig Getmodel()
        {
            // Reads the first row only; an empty W_webconfig table makes [0] throw.
            return DbHelper.ToList<M_webconfig>(DbHelper.Query("select * from W_webconfig limit 1"))[0];
        }

        public static int Updatestate(string state)
        {
            // The update has no where clause, so every W_webconfig row gets the new state. It
            // returns the number of rows changed.
            return DbHelper.Execute("update W_webconfig set W_state=@p0", state);
        }
    }

    public class D_phonestate
    {
        public static M_phonestate Getmodel()
        {
            // Reads the first row only; an empty P_phonestate table makes [0] throw.
            return DbHelper.ToList<M_phonestate>(DbHelper.Query("select * from P_phonestate limit 1"))[0];
        }
    }

    public class D_admin
    {
        // the admin with this name and password, or null
        public static M_admin Login(string name, string password)
        {
            // Hashes the UTF-8 password with SHA-256 and writes it as 64 lowercase hex digits.
            // BitConverter separates the bytes with dashes in upper case, so the dashes are
            // removed and the text is lowered.
            string hash = BitConverter.ToString(SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(password))).Replace("-", "").ToLower();
            // The name and hash bind as @p0 and @p1. The stored PassWord must use this same
            // lowercase hex form to match.
            List<M_admin> list = DbHelper.ToList<M_admin>(DbHelper.Query("select * from A_admin where UserName=@p0 and PassWord=@p1", name, hash));
            // When several rows match, only the first is returned; when none match, the result is
            // null.
            return list.Count == 0 ? null : list[0];
        }
    }

    public class Method
    {
        public static int UpdateRecord(string table, string where, string set)
        {
            // Builds "update table set … where …" from the three strings as given and returns the
            // number of rows affected.
            return DbHelper.Execute("update " + table + " set " + set + " where " + where);
        }
    }
}
