/*
 * Registers MVC routes: .axd handler requests are skipped, and other paths map to
 * controller/action/id, defaulting to Home/Index with optional id.
 */
using System.Web.Mvc;
using System.Web.Routing;

namespace ServiceCensusCore
{
    public class RouteConfig
    {
        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            routes.MapRoute(
                name: "Default",
                url: "{controller}/{action}/{id}",
                defaults: new { controller = "Home", action = "Index", id = UrlParameter.Optional }
            );
        }
    }
}
