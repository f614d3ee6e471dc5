/*
 * Registers URL routes, leaving requests for .axd handlers to bypass MVC routing.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace DORDANOR.WebClient
{
    public class RouteConfig
    {
        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            // An empty path resolves to Equipment/Index, and /Equipment/Details/5 reaches Details
            // with id 5.
            routes.MapRoute(
                name: "Default",
                url: "{controller}/{action}/{id}",
                defaults: new { controller = "Equipment", action = "Index", id = UrlParameter.Optional }
            );
        }
    }
}
