using System.Web;
using System.Web.Mvc;

using Google.Apis.Auth.OAuth2;
using Google.Apis.Auth.OAuth2.Flows;

namespace Google.Apis.Auth.OAuth2.Mvc
{
    /// <summary>
    /// Abstract ASP.NET MVC strong-typed flow metadata.
    /// The user will create a concrete implementation of it and it holds the <see cref="IAuthorizationCodeFlow"/>.
    /// It is used to start and handle the OAuth2 web flow.
    /// </summary>
    public abstract class FlowMetadata
    {
        /// <summary>
        /// Gets a new authorization code flow. See <see cref="GoogleAuthorizationCodeFlow"/> for
        /// an implemenetation for accessing Google APIs.
        /// The <see cref="IAuthorizationCodeFlow.DataStore"/> is a user specific data store which stores the user's OAuth2
        /// tokens after <see cref="GetUserId"/> finishes successfully.
        /// </summary>
        public abstract IAuthorizationCodeFlow Flow { get; }

        /// <summary>
        /// Gets the callback action after the user has granted (or denied) permissions.
        /// The full default callback URI is: "[YourWebApplicationHostnameAndPort]/AuthCallback/IndexAsync".
        /// </summary>
        public virtual string AuthCallback { get { return @"/AuthCallback/IndexAsync"; } }

        /// <summary>
        /// In general the ASP.NET application will save in their session the last logged in user and 
        /// use it to retrieve the persil OAuth2 tokens from the data store.
        /// </summary>
        /// <param name="controller">The Controller of the Current ASP.NET request</param>
        /// <returns>The user id. Can be null (in that case the WebAppAuthorizationBroker will create an arbitrary one)</returns>
        public abstract string GetUserId(Controller controller);
    }
}
