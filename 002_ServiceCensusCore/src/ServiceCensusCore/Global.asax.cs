using System.Web;
using System.Web.Http;
using System.Web.Routing;

namespace ServiceCensusCore
{
    public class MvcApplication : HttpApplication
    {
        protected void Application_Start()
        {
            // Web API routes go first, so api/... never reaches the MVC default route.
            GlobalConfiguration.Configure(WebApiConfig.Register);
            RouteConfig.RegisterRoutes(RouteTable.Routes);
        }
    }
}
