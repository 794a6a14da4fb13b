/*
 * Opens a new SQLite connection for each call, using the path in the dbpath app setting. Each call
 * either fills a DataTable or runs a statement that returns a row count, and extra arguments bind
 * as @p0, @p1 and so on. XmlTable gives the App_Data XML files the same DataTable shape and infers
 * each column as int or string. ToList then turns either kind of table into models. It matches
 * columns to properties directly, or through the alias table where the names differ.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Web.Hosting;
using System.Xml;
using Mono.Data.Sqlite;
using welritra_Tool;

namespace welritra_Data
{
    // SQLite (App_Data/velvonix.db) and the XML stores of App_Data, read into DataTables and models.
    public static class DbHelper
    {
        // columns whose model property has another name
        private static readonly Dictionary<string, string> alias = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "C_class", "classnum" }, { "C_content", "Content" }, { "P_name", "Pclassname" }, { "P_prentid", "prientid" },
            { "P_type", "ptype" }, { "P_addtime", "Paddtime" }, { "P_ishome", "Pishome" }, { "M_mess", "M_text" }
        };

        private static SqliteCommand Command(SqliteConnection conn, string sql, object[] args)
        {
            SqliteCommand cmd = new SqliteCommand(sql, conn);
            for (int i = 0; i < args.Length; i++)
            {
                cmd.Parameters.AddWithValue("@p" + i, args[i]);
            }
            return cmd;
        }

        private static SqliteConnection Open()
        {
            // MapPath turns the app-relative dbpath setting into a disk path.
            SqliteConnection conn = new SqliteConnection("Data Source=" + HostingEnvironment.MapPath(Utils.GetAppsetting("dbpath")));
            conn.Open();
            return conn;
        }

        public static DataTable Query(string sql, params object[] args)
        {
            // The connection is disposed when Query returns, but the filled DataTable stays
            // readable.
            using (SqliteConnection conn = Open())
            {
                DataTable dt = new DataTable();
                new SqliteDataAdapter(Command(conn, sql, args)).Fill(dt);
                return dt;
            }
        }

        public static int Execute(string sql, params object[] args)
        {
            using (SqliteConnection conn = Open())
            {
                return Command(conn, sql, args).ExecuteNonQuery();
            }
        }

        public static int Count(string table, string where)
        {
            // Convert.ToInt32 accepts whichever numeric type the driver returns for count(*).
            return Convert.ToInt32(Query("select count(*) from " + table + " where " + where).Rows[0][0]);
        }

        // the items of App_Data/{file} matching the XPath predicate, one column for each element name in the file
        public static DataTable XmlTable(string file, string where)
        {
            XmlDocument doc = new XmlDocument();
            // The file is read from disk on every call.
            doc.Load(HostingEnvironment.MapPath("~/App_Data/" + file));
            DataTable dt = new DataTable("item");
            // a column is a number when every value given in the file is one; an element empty everywhere is text
            Dictionary<string, bool?> isint = new Dictionary<string, bool?>();
            // The first pass covers every item, not only the matched ones, so the column set and
            // types do not depend on the filter.
            foreach (XmlNode item in doc.SelectNodes("/root/item"))
            {
                foreach (XmlNode field in item.ChildNodes)
                {
                    int n;
                    bool? prev;
                    isint.TryGetValue(field.Name, out prev);
                    // An empty value keeps the previous verdict, and once any value fails to
                    // parse, the name stays false. Trace for the values 7, empty, x: null becomes
                    // true, stays true, then becomes false, which gives a string column.
                    isint[field.Name] = field.InnerText == "" ? prev : prev != false && int.TryParse(field.InnerText, out n);
                }
            }
            foreach (KeyValuePair<string, bool?> col in isint)
            {
                // Int columns default to 0 and text columns to "", so elements that are missing or
                // empty in a row read as those values.
                dt.Columns.Add(col.Key, col.Value == true ? typeof(int) : typeof(string)).DefaultValue = col.Value == true ? (object)0 : "";
            }
            // The where text becomes the XPath predicate, for example /root/item[P_prentid=0 and
            // P_type<4].
            foreach (XmlNode item in doc.SelectNodes("/root/item[" + where + "]"))
            {
                DataRow row = dt.NewRow();
                foreach (XmlNode field in item.ChildNodes)
                {
                    // Skipping empty text keeps the column default and avoids converting "" into
                    // an int column.
                    if (field.InnerText != "")
                    {
                        row[field.Name] = field.InnerText;
                    }
                }
                dt.Rows.Add(row);
            }
            return dt;
        }

        public static List<T> ToList<T>(DataTable dt) where T : new()
        {
            // the model property of each column, or null
            PropertyInfo[] props = new PropertyInfo[dt.Columns.Count];
            for (int i = 0; i < props.Length; i++)
            {
                string name;
                // Tries the alias name first, then the column name, ignoring case. When nothing
                // matches, the entry is null and the column is dropped.
                props[i] = typeof(T).GetProperty(alias.TryGetValue(dt.Columns[i].ColumnName, out name) ? name : dt.Columns[i].ColumnName,
                    BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            }
            List<T> list = new List<T>();
            foreach (DataRow row in dt.Rows)
            {
                T model = new T();
                for (int i = 0; i < props.Length; i++)
                {
                    // NULL cells leave the model's initial value in place, which is "" or 0.
                    if (props[i] != null && row[i] != DBNull.Value)
                    {
                        // ChangeType converts, for example, an integer cell to an int property or
                        // an int cell to a string property. Text that is not a number throws for
                        // an int property.
                        props[i].SetValue(model, Convert.ChangeType(row[i], props[i].PropertyType), null);
                    }
                }
                list.Add(model);
            }
            return list;
        }
    }
}
