/*
 * Redirects home page requests to the logon.asp page.
 */
using System.Web.Mvc;

namespace ServiceCensusCore.Controllers
{
    public class HomeController : Controller
    {
        public RedirectResult Index()
        {
            return Redirect("/connect/logon.asp");
        }
    }
}
