/*
 * Helpers for the current web request: reading a parameter, falling back to the 404 page, slicing
 * a DataTable to one page, building a not-in paging select, and rendering pager links. Pager and
 * Pagerqiantai differ only in how they form each page's href; both then share PagerHtml.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Text;
using System.Web;

namespace welritra_Tool
{
    public class HTMLHelper
    {
        // the request value, or ""
        public static string GetParm(string name)
        {
            // Request[name] searches the query string, form, cookies and server variables in turn.
            return HttpContext.Current.Request[name] ?? "";
        }

        // the first row, or the 404 page when there is none
        public static T FirstOrNotFound<T>(List<T> list)
        {
            if (list.Count == 0)
            {
                // Server.Transfer ends the request by throwing, so list[0] below runs only when
                // there is a row.
                HttpContext.Current.Server.Transfer("/404.aspx");
            }
            return list[0];
        }

        // rows of one page (pageIndex from 1)
        public static DataTable GetPagedTable(DataTable dt, int pageIndex, int pageSize)
        {
            DataTable page = dt.Clone();
            // Copies rows (pageIndex-1)*pageSize up to pageIndex*pageSize-1. Example: page 3 with
            // size 10 over 25 rows gives rows 20 to 24. A pageIndex below 1 gives no rows.
            for (int i = Math.Max(0, (pageIndex - 1) * pageSize); i < dt.Rows.Count && i < pageIndex * pageSize; i++)
            {
                page.ImportRow(dt.Rows[i]);
            }
            return page;
        }

        // one page's select: the rows of strWhere that are not on the pages before, by the order of strWhere2
        public static string SqlStr(string table, string fields, string strWhere, string strWhere2, int pageIndex, int pageSize, string orderField, string orderType)
        {
            string order = " order by " + orderField + " " + orderType;
            // The subquery takes the first (pageIndex-1)*pageSize keys of strWhere2 in the same
            // order, and the outer select skips them. Example: page 3 with size 10 excludes 20
            // keys, then takes 10 rows. orderField must be unique per row for exactly those rows
            // to be skipped.
            return "select " + fields + " from " + table + " where (" + strWhere + ") and " + orderField + " not in (select " + orderField + " from " + table
                + " where (" + strWhere2 + ")" + order + " limit " + Math.Max(0, (pageIndex - 1) * pageSize) + ")" + order + " limit " + pageSize;
        }

        // 后台分页: url is "", "?key=x" or "?action=page&&key=x"
        public static string Pager(string url, int pageIndex, int count, int pageSize, int links)
        {
            // Joins with ? or &, so "?key=x" gives "?key=x&page=2". HtmlAttributeEncode later
            // writes that & as &amp;.
            return PagerHtml(p => url + (url == "" ? "?" : "&") + "page=" + p, pageIndex, count, pageSize, links);
        }

        // 前台分页: links classjp + "/?page=N"
        public static string Pagerqiantai(string classjp, int pageIndex, int count, int pageSize, int links)
        {
            return PagerHtml(p => classjp + "/?page=" + p, pageIndex, count, pageSize, links);
        }

        private static string PagerHtml(Func<int, string> href, int pageIndex, int count, int pageSize, int links)
        {
            // Rounds up, with at least one page: 21 rows at 20 per page give 2 pages, and 0 rows
            // give 1. pageSize must be above 0.
            int pages = Math.Max(1, (count + pageSize - 1) / pageSize);
            Func<int, string, string> a = (p, text) => "<a href=\"" + HttpUtility.HtmlAttributeEncode(href(p)) + "\">" + text + "</a> ";
            StringBuilder sb = new StringBuilder("<div class=\"pager\">共" + count + "条 第" + pageIndex + "/" + pages + "页 ");
            if (pageIndex > 1)
            {
                sb.Append(a(1, "首页") + a(pageIndex - 1, "上一页"));
            }
            // Centres a window of links page numbers on pageIndex and slides it back near the end.
            // Example with links 5: page 8 of 10 starts at 6, and page 1 starts at 1.
            int start = Math.Max(1, Math.Min(pageIndex - links / 2, pages - links + 1));
            for (int p = start; p <= pages && p < start + links; p++)
            {
                sb.Append(p == pageIndex ? "<span class=\"current\">" + p + "</span> " : a(p, p.ToString()));
            }
            if (pageIndex < pages)
            {
                sb.Append(a(pageIndex + 1, "下一页") + a(pages, "尾页"));
            }
            return sb.Append("</div>").ToString();
        }
    }

    public class Utils
    {
        public static string GetAppsetting(string key)
        {
            // A missing key gives "" rather than null.
            return ConfigurationManager.AppSettings[key] ?? "";
        }
    }
}
