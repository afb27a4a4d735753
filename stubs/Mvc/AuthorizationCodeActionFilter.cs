// Stand-in for AuthorizationCodeActionFilter of the Google.Apis.Auth.Mvc package, which is not served
// here: before the action runs, it fills the action's authorizationCode parameter from the request's
// query (code, state, error...).
using System.Linq;
using System.Web.Mvc;
using Google.Apis.Auth.OAuth2.Responses;

namespace Google.Apis.Auth.OAuth2.Mvc.Filters
{
    public class AuthorizationCodeActionFilter : ActionFilterAttribute
    {
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            var query = filterContext.HttpContext.Request.QueryString;
            filterContext.ActionParameters["authorizationCode"] = new AuthorizationCodeResponseUrl(
                query.AllKeys.Where(key => key != null).ToDictionary(key => key, key => query[key]));
        }
    }
}
