using Google.Apis.Auth.OAuth2.Flows;
using Google.Apis.Auth.OAuth2.Mvc;
using Google.Apis.Auth.OAuth2.Mvc.Filters;
using Google.Apis.Auth.OAuth2.Web;
using Google.Apis.Auth.OAuth2.Responses;
using Google.Apis.Logging;
using Google.Apis.Sample.MVC4;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ServiceCensusCore.Controllers
{
    /// <summary>
    /// The filter handles the incoming authorization code response before the action runs.
    /// </summary>
    [AuthorizationCodeActionFilter]
    public class AuthCallbackController : Controller
    {
        protected static readonly ILogger Logger = Google.ApplicationContext.Logger.ForType<AuthCallbackController>();

        /// <summary>
        /// Gets the authorization code flow.
        /// </summary>
        protected IAuthorizationCodeFlow Flow { get { return FlowData.Flow; } }

        /// <summary>
        /// Gets the user ID.
        /// </summary>
        protected string UserId { get { return FlowData.GetUserId(this); } }

        /// <summary>
        /// Gets the app's flow metadata.
        /// </summary>
        protected FlowMetadata FlowData { get { return AuthResources.AppFlowMetadata; } }

        /// <summary>
        /// Called when Google returns an error response to our sent AuthorizationCodeResponseUrl request.
        /// Throws TokenResponseException.
        /// </summary>
        /// <param name="errorResponse">Token error response.</param>
        /// <returns>What action to take.</returns>
        protected ActionResult OnTokenError(TokenErrorResponse errorResponse)
        {
            // Turns Google's error reply into an exception instead of returning a view.
            throw new TokenResponseException(errorResponse);
        }

        // This is an asynchronous controller method.
        // 10 seconds timeout (10000ms) for the entire method processing, otherwise will throw TimeoutException 
        // which is converted to 500-Internal server error since it is not TaskCancelledException.
        [AsyncTimeout(10000)]
        public async Task<ActionResult> IndexAsync(AuthorizationCodeResponseUrl authorizationCode, CancellationToken taskCancellationToken)
        {
            try
            {

                if (string.IsNullOrEmpty(authorizationCode.Code))
                {
                    var errorResponse = new TokenErrorResponse(authorizationCode);
                    Logger.Info("Received an error. The response is: {0}", errorResponse);
                    return OnTokenError(errorResponse);
                }

                Logger.Debug("Received \"{0}\" code", authorizationCode.Code);
                string callBackUrl = Request.Url.ToString();
                // The redirect URI in the token exchange must match the one sent with the
                // authorization request, so the query string holding the code and state is
                // removed. The URL must contain a "?", otherwise IndexOf returns -1 and Substring
                // throws.
                callBackUrl = callBackUrl.Substring(0, callBackUrl.IndexOf("?"));
                await Flow.ExchangeCodeForTokenAsync(UserId, authorizationCode.Code, callBackUrl, CancellationToken.None).ConfigureAwait(false);
                // The state carries the page that started sign-in; the user is sent back there so
                // that page can now find the stored credential.
                var redirectUri = await AuthWebUtility.ExtracRedirectFromState(Flow.DataStore, UserId, authorizationCode.State).ConfigureAwait(false);
                return new RedirectResult(redirectUri);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
