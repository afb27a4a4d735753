using System;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Mvc;

using Google.Apis;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Auth.OAuth2.Flows;
using Google.Apis.Auth.OAuth2.Mvc;
using Google.Apis.Auth.OAuth2.Web;
using Google.Apis.Util.Store;

namespace ServiceCensusCore
{
    /// <summary>
    /// ASP.NET MVC authorization code MVC helper class.
    /// The helper retrieves an existing token or activiates the OAuth2 web flow if needed.
    /// </summary>
    public class AuthorizationCodeMvcApp : AuthorizationCodeWebApp
    {
        private readonly Controller controller;
        private readonly FlowMetadata flowData;

        /// <summary>
        /// Gets the current controller.
        /// </summary>
        public Controller Controller { get { return controller; } }

        /// <summary>
        /// Gets the flow metadata
        /// </summary>
        public FlowMetadata FlowData { get { return flowData; } }

        /// <summary>
        /// Constructs a new authorization code ASP.NET MVC helper class
        /// </summary>
        /// <param name="controller">Controller of the Current ASP.NET request</param> 
        /// <param name="flowData">Strong-typed flow metadata</param>
        public AuthorizationCodeMvcApp(Controller controller, FlowMetadata flowData)
            : base(flowData.Flow,
                new Uri(controller.Request.Url.GetLeftPart(UriPartial.Authority) + flowData.AuthCallback).ToString(),
                controller.Request.Url.ToString())
        {
            this.controller = controller;
            this.flowData = flowData;
        }

        /// <summary>
        /// Asynchronously authorizes the end user access to the protected resource or activates the OAuth2 web-flow if needed.
        /// Returns the result of the authorization to the user in an <see cref="Task"/> object.
        /// </summary>
        /// <param name="taskCancellationToken">Cancellation token to cancel operation</param>
        public Task<AuthResult> AuthorizeAsync(CancellationToken taskCancellationToken)
        {
            // The user id comes from the flow metadata. With AppFlowMetadata this reads and may
            // write session state, so it needs a request with session enabled.
            return AuthorizeAsync(FlowData.GetUserId(Controller), taskCancellationToken);
        }
    }
}
