using System;
using System.Configuration;
using System.Web.Mvc;
using Google.Apis.Admin.Directory.directory_v1;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Auth.OAuth2.Flows;
using Google.Apis.Auth.OAuth2.Mvc;

namespace Google.Apis.Sample.MVC4
{
    /// <summary>
    /// https://github.com/googlesamples/google-api-dotnet-client/blob/master/Samples/Google.Apis.Sample.MVC4/AppFlowMetadata.cs
    /// </summary>
    public class AppFlowMetadata : FlowMetadata
    {
        /// <summary>
        /// Static: each constructor call replaces it, so all instances share the most recently
        /// built flow.
        /// </summary>
        private static IAuthorizationCodeFlow _flow;

        public AppFlowMetadata()
        {
            // Tokens from this flow go to EFDataStore and therefore into the shared static list.
            _flow = new GoogleAuthorizationCodeFlow(new Initializer
            {
                ClientSecrets = new ClientSecrets
                {
                    ClientId = "YOUR_CLIENT_ID.apps.googleusercontent.com",
                    ClientSecret = "YOUR_CLIENT_SECRET"
                },
                Scopes = new[] { DirectoryService.Scope.AdminDirectoryDeviceMobile,
                    DirectoryService.Scope.AdminDirectoryDeviceMobileAction,
                    DirectoryService.Scope.AdminDirectoryDeviceMobileReadonly,
                    DirectoryService.Scope.AdminDirectoryDeviceChromeos },
                DataStore = new GSuiteAPI.EFDataStore()
            });
        }

        /// <summary>
        /// Google's addresses unless Web.config's appSettings name others.
        /// </summary>
        private class Initializer : GoogleAuthorizationCodeFlow.Initializer
        {
            public Initializer()
                : base(Setting("GoogleAuthorizationUrl", GoogleAuthConsts.OidcAuthorizationUrl),
                    Setting("GoogleTokenUrl", GoogleAuthConsts.OidcTokenUrl),
                    Setting("GoogleRevokeUrl", GoogleAuthConsts.RevokeTokenUrl)) { }

            private static string Setting(string key, string google)
            {
                return ConfigurationManager.AppSettings[key] ?? google;
            }
        }

        public override string GetUserId(Controller controller)
        {
            // In this sample we use the session to store the user identifiers.
            // That's not the best practice, because you should have a logic to identify
            // a user. You might want to use "OpenID Connect".
            // You can read more about the protocol in the following link:
            // https://developers.google.com/accounts/docs/OAuth2Login.
            var user = controller.Session["user"];
            // The first request in a session gets a new GUID. Later requests in that session reuse
            // it as the token key, but a new session has no stored token.
            if (user == null)
            {
                user = Guid.NewGuid();
                controller.Session["user"] = user;
            }
            return user.ToString();
        }

        public override IAuthorizationCodeFlow Flow
        {
            get { return _flow; }
        }

        /// <summary>
        /// Must match a redirect URI registered for the OAuth client, otherwise the consent step is
        /// rejected.
        /// </summary>
        public override string AuthCallback { get { return @"/connect/AuthCallback/IndexAsync"; } }
    }

}
