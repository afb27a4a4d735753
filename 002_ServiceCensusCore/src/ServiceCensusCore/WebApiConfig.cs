/*
 * Sets up Web API: attribute routes first, then api/{controller}/{action}/{id} with optional id;
 * dropping the XML formatter makes responses come back as JSON even when XML is asked for.
 */
using System.Web.Http;

namespace ServiceCensusCore
{
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            // Web API routes
            config.MapHttpAttributeRoutes();

            config.Routes.MapHttpRoute(
                name: "ControllersApi",
                routeTemplate: "api/{controller}/{action}/{id}",
                defaults: new { id = RouteParameter.Optional }
            );

            config.Formatters.Remove(config.Formatters.XmlFormatter);
        }
    }
}
