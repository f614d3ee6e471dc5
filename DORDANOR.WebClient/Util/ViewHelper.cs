/*
 * Builds the HTML helpers that list and edit views call. currentQuery copies the request's query
 * string into route values, so sort, paging and query links carry every current filter and change
 * only their own keys. currentAction sends sort and paging links back to the action that rendered
 * the page. Field and FilterList are standalone form pieces.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Text;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using System.Web.Routing;
using DORDANOR.WebClient.Models;

namespace DORDANOR.WebClient.Util
{
    /// <summary>
    /// Form fields, and links for the list pages: column headers that sort through sort and
    /// sortDir, paging links from the grid's PageNumber, PageSize and TotalRecords, and links that
    /// keep the current filters.
    /// </summary>
    public static class ViewHelper
    {
        private static RouteValueDictionary currentQuery(HtmlHelper html)
        {
            var values = new RouteValueDictionary();
            var query = html.ViewContext.HttpContext.Request.QueryString;
            // Entries without a key are skipped because a route value needs a name.
            foreach (string key in query.Keys)
                if (key != null)
                    values[key] = query[key];
            return values;
        }

        private static string currentAction(HtmlHelper html)
        {
            return (string)html.ViewContext.RouteData.Values["action"];
        }

        /// <summary>A form row: the property's label, its editor (or the one given) and its validation message.</summary>
        public static MvcHtmlString Field<TModel, TValue>(this HtmlHelper<TModel> html, Expression<Func<TModel, TValue>> expression, MvcHtmlString editor = null)
        {
            return MvcHtmlString.Create(string.Format("<div class=\"editor-field\">{0} {1} {2}</div>",
                html.LabelFor(expression), editor ?? html.EditorFor(expression), html.ValidationMessageFor(expression)));
        }

        /// <summary>A filter drop-down with an empty choice, showing the value the query string has.</summary>
        public static MvcHtmlString FilterList(this HtmlHelper html, string name, SelectList list)
        {
            var selected = html.ViewContext.HttpContext.Request.QueryString[name];
            return html.DropDownList(name, new SelectList(list.Items, list.DataValueField, list.DataTextField, selected), "");
        }

        public static MvcHtmlString SortLink(this HtmlHelper html, string text, string sort)
        {
            var values = currentQuery(html);
            // The link reverses the order only when this column is already sorted ascending. With
            // sort=Name&sortDir=ASC, the Name link asks for DESC. Any other column, or Name in
            // DESC, starts at ASC.
            var ascending = string.Equals((string)values["sort"], sort) && string.Equals((string)values["sortDir"], "ASC");
            values["sort"] = sort;
            values["sortDir"] = ascending ? "DESC" : "ASC";
            // A new order makes the old page number meaningless, so the link goes back to the
            // first page.
            values["page"] = 1;
            return html.ActionLink(text, currentAction(html), values, new Dictionary<string, object>());
        }

        public static MvcHtmlString QueryLink(this HtmlHelper html, string text, string action)
        {
            return html.ActionLink(text, action, currentQuery(html), new Dictionary<string, object>());
        }

        public static MvcHtmlString Pager<T>(this HtmlHelper html, GridViewModel<T> grid)
        {
            // Ceiling division: 45 records at 20 per page gives (45+19)/20 = 3 pages. A PageSize
            // of zero or less counts as a single page.
            var pages = grid.PageSize > 0 ? (grid.TotalRecords + grid.PageSize - 1) / grid.PageSize : 1;
            var links = new StringBuilder(string.Format("{0} record(s). Page: ", grid.TotalRecords));
            // With no records, pages is 0, so Math.Max still prints page 1.
            for (int page = 1; page <= Math.Max(pages, 1); page++)
            {
                // A fresh copy is taken each time because the page value is overwritten in it.
                var values = currentQuery(html);
                values["page"] = page;
                // The current page is shown bold rather than as a link.
                links.Append(page == grid.PageNumber
                    ? string.Format("<b>{0}</b>", page)
                    : html.ActionLink(page.ToString(), currentAction(html), values, new Dictionary<string, object>()).ToString());
                links.Append(" ");
            }
            return MvcHtmlString.Create(links.ToString());
        }
    }
}
