/*
 * Lists mobile devices, ChromeOS devices and users through the Google Admin SDK Directory API,
 * using a DirectoryService kept in _service. The service comes either from the overloads that take
 * a DirectoryService or from AuthGoogleDirectory, which runs the OAuth flow with an EFDataStore as
 * token store. The parameterless list methods need _service set first; without it they return null
 * and send no request. Each list call follows nextPageToken through PageStreamer until the last
 * page and gathers every item into one list, with _user as the customer id and _key as the API
 * key.
 */
using Google.Apis.Admin.Directory.directory_v1;
using Google.Apis.Admin.Directory.directory_v1.Data;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Services;
using MqUtilsNET;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Google.Apis.Requests;
using IO = System.IO;
using Google.Apis.Util.Store;
using System.Threading;

namespace GSuiteAPI
{
    public class GSuiteClient
    {
        const string ApplicationName = "Bravovio ChromeBooks";
        DirectoryService _service;
        private string _user;
        private string _key;


         /// <summary>
         /// Scopes asked for in AuthGoogleDirectory; the granted token is kept under _user in
         /// EFDataStore, so a later authorization for the same user can load it instead of asking
         /// again.
         /// </summary>
         string[] Scopes = { DirectoryService.Scope.AdminDirectoryUserReadonly,
            DirectoryService.Scope.AdminDirectoryDeviceMobile,
                DirectoryService.Scope.AdminDirectoryDeviceMobileAction,
                DirectoryService.Scope.AdminDirectoryDeviceMobileReadonly,
                DirectoryService.Scope.AdminDirectoryDeviceChromeosReadonly,
                DirectoryService.Scope.AdminDirectoryDeviceChromeos};
        /// <summary>
        /// Only stores the two values; no service is built here, so a service must be passed in or
        /// created before any list call returns data.
        /// </summary>
        public GSuiteClient(string user, string key)
        {
            _user = user;
            _key = key;
        }
        /// <summary>
        /// The blocking paged fetch runs on a thread-pool thread; the result is null, not an empty
        /// list, when _service is unset.
        /// </summary>
        public async Task<IList<MobileDevice>> GetMobileDevices()
        {
            IList<MobileDevice> mobileDevices = null;
            try
            {
                mobileDevices = await Task.Run(() =>
                {
                    if (this._service != null)
                    {
                        // Define parameters of request.
                        MobiledevicesResource.ListRequest request = _service.Mobiledevices.List(_user);
                        // Pages of at most 50 devices are fetched, each with the token of the next
                        // one, until the last page.
                        request.MaxResults = 50;
                        request.OrderBy = MobiledevicesResource.ListRequest.OrderByEnum.DeviceId;
                        request.Projection = MobiledevicesResource.ListRequest.ProjectionEnum.FULL;
                        // Limits the response to these fields; nextPageToken must stay in the
                        // list, or PageStreamer finds no token and stops after the first page.
                        request.Fields = "etag,kind,mobiledevices,nextPageToken";

                        request.Key = this._key;

                        // The three lambdas set the page token, read the next one and pick the
                        // items; ToList forces every page, e.g. 120 devices take three requests of
                        // 50, 50 and 20.
                        mobileDevices = new PageStreamer<MobileDevice, MobiledevicesResource.ListRequest, MobileDevices, string>(
                            (page, token) => page.PageToken = token, page => page.NextPageToken, page => page.Mobiledevices).Fetch(request).ToList();
                    }

                    return mobileDevices;

                });

            }
            catch (Exception ex)
            {
                throw ex;
            }

            return mobileDevices;

        }

        /// <summary>
        /// Replaces _service for this client, so later parameterless calls of any list method reuse
        /// the same service.
        /// </summary>
        public async Task<IList<MobileDevice>> GetMobileDevices(DirectoryService service)
        {
            this._service = service;
            return await GetMobileDevices();
        }

        public async Task<IList<ChromeOsDevice>> GetChromeOsDevices()
        {
            IList<ChromeOsDevice> chromeOsDevices = null;
            try
            {
                chromeOsDevices = await Task.Run(() =>
                {
                    if (this._service != null)
                    {
                        // Define parameters of request.
                        ChromeosdevicesResource.ListRequest request = _service.Chromeosdevices.List(_user);

                        // No MaxResults is set, so the server's default page size applies; every
                        // page is read.
                        request.OrderBy = ChromeosdevicesResource.ListRequest.OrderByEnum.SerialNumber;
                        request.Projection = ChromeosdevicesResource.ListRequest.ProjectionEnum.FULL;

                        request.Key = this._key;

                        // Same paging as for mobile devices: pages are requested until the server
                        // returns no next token.
                        chromeOsDevices = new PageStreamer<ChromeOsDevice, ChromeosdevicesResource.ListRequest, ChromeOsDevices, string>(
                            (page, token) => page.PageToken = token, page => page.NextPageToken, page => page.Chromeosdevices).Fetch(request).ToList();
                    }

                    return chromeOsDevices;

                });

            }
            catch (Exception ex)
            {
                throw ex;
            }

            return chromeOsDevices;

        }

        public async Task<IList<ChromeOsDevice>> GetChromeOsDevices(DirectoryService service)
        {
            this._service = service;
            return await GetChromeOsDevices();
        }

        /// <summary>
        /// Unlike the device methods this runs on the caller's thread and blocks until every page
        /// is read; it returns null when _service is unset.
        /// </summary>
        public IList<User> GetUsers()
        {
            IList<User> users = null;
            try
            {
                if (this._service != null)
                {
                    // Define parameters of request.
                    UsersResource.ListRequest request = _service.Users.List(); //Users
                    request.Customer = _user;
                    // Pages of at most ten users are read until the last one.
                    request.MaxResults = 10;//Users
                    request.OrderBy = UsersResource.ListRequest.OrderByEnum.Email;//Users
                    request.Projection = UsersResource.ListRequest.ProjectionEnum.Full;
                    request.Key = this._key;


                    users = new PageStreamer<User, UsersResource.ListRequest, Users, string>(
                        (page, token) => page.PageToken = token, page => page.NextPageToken, page => page.UsersValue).Fetch(request).ToList();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return users;

        }
        /// <summary>
        /// https://developers.google.com/admin-sdk/directory/v1/quickstart/dotnet
        /// </summary>
        /// <returns></returns>
        private DirectoryService AuthGoogleDirectory()
        {
            try
            {
                UserCredential credential;

                 ClientSecrets clientSecrets = new ClientSecrets
                 {
                     ClientId = "YOUR_CLIENT_ID.apps.googleusercontent.com",
                     ClientSecret = "YOUR_CLIENT_SECRET"
                 };

                MqEventLog.LogError("Before Get credentials" + _user);
               


                // Result blocks until a token is loaded from EFDataStore or the user completes
                // consent in the browser.
                credential = GoogleWebAuthorizationBroker.AuthorizeAsync(
                    clientSecrets,
                   Scopes,
                   _user,
                  CancellationToken.None,
                  new EFDataStore()

                ).Result;

                // The service sends the API key as well as the credential, so requests carry both.
                MqEventLog.LogError("After Get credentials");
                // Create Directory API service.
                this._service = new DirectoryService(new BaseClientService.Initializer()
                {
                    HttpClientInitializer = credential,
                    ApplicationName = ApplicationName,
                    ApiKey = _key

                });

            }
            catch(Exception ex)
            {
                // Logs the message and any inner message, then rethrows so the caller still sees
                // the failure.
                MqEventLog.LogError("AuthGoogleDirectory" + ex.Message);
                if (ex.InnerException != null)
                {
                    MqEventLog.LogError("AuthGoogleDirectory" + ex.InnerException.Message);
                }
                throw ex;

            }
            // The service is both stored and returned, so the list methods work afterwards without
            // the overloads.
            return this._service;

        }
    }
}
