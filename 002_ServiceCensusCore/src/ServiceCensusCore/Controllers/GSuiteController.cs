/*
 * Pulls device lists from the Directory API with a user's OAuth credential and writes them as XML
 * files for the census import. Each export action first makes sure the static flow metadata
 * exists, which AuthCallbackController also reads, then asks the OAuth helper for a credential.
 * Without a credential the browser is sent to the authorization URL and later comes back here.
 * With one, service-account settings are read from a trusted census session, devices are fetched
 * and converted to XML, and the Chrome OS action also runs the import tool.
 */
using GSuiteAPI;
using Google.Apis.Admin.Directory.directory_v1;
using Google.Apis.Sample.MVC4;
using RecordImporter;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Mvc;
using XMLImporter;

namespace ServiceCensusCore.Controllers
{
    public class GSuiteController : Controller
    {
        /// <summary>
        /// Working objects for the current request; each action assigns them before use, and MVC
        /// creates a new controller per request, so nothing carries over between actions.
        /// </summary>
        private Converter _converter;
        private XMLImportToolManager _importTool;
        private GSuiteClient _client;
        private const string ApplicationName = "Bravovio ChromeBooks";
        /// <summary>
        /// Base export folder ending in a backslash; actions append a subfolder such as
        /// "MobileDevices\\", which gives ...\ExternalData\MobileDevices\ as the output directory.
        /// </summary>
        private string _strPath = @"C:\Program Files (x86)\Vector\ConnectServer\Import\ExternalData\";

        // After sign-in the callback redirects the browser back here with a GET.
        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public async Task<ActionResult> MobileDevicesToXML(string userName)
        {
            try
            {
                // Created on first use and kept in a static shared with the callback controller,
                // whose token exchange and state lookup use the same flow and data store.
                if (AuthResources.AppFlowMetadata == null)
                {
                    AuthResources.AppFlowMetadata = new AppFlowMetadata();
                }

                // Yields a credential when a token is already stored for this user; otherwise the
                // result carries a redirect URI whose state brings the browser back to this URL
                // after the callback.
                var result = await new AuthorizationCodeMvcApp(this, AuthResources.AppFlowMetadata).
                                    AuthorizeAsync(CancellationToken.None);
                if (result.Credential != null)
                {
                    // The user's OAuth credential authorizes each Directory API request made
                    // through this service.
                    var service = new DirectoryService(new Google.Apis.Services.
                        BaseClientService.Initializer()
                    {
                        HttpClientInitializer = result.Credential,
                        ApplicationName = ApplicationName,
                    });

                    MqCenCore.MqCensusSessionCore sess = new MqCenCore.MqCensusSessionCore();
                    MqCenCore.VNLogonInfoFile logonInfo = new MqCenCore.VNLogonInfoFile(MqCenCore.VNLogonInfoFile.GetServiceLogonInfoFile());

                    // Service-account settings come from the census session, so nothing is fetched
                    // or written when the trusted session fails to open, and the answer says so.
                    if (sess.OpenTrustedSession(logonInfo.User, logonInfo.CenSessionFile, "<trusted-session-key>"))
                    {
                        string privateKey = sess.Settings.GetSettingValue(MqCenCore.ConfigurationItemManager.Setting.GSuitePrivateKey);
                        string accountEmail = sess.Settings.GetSettingValue(MqCenCore.ConfigurationItemManager.Setting.GSuiteServiceAccountEmail);
                        // The client gets the service-account key and email, and the fetch below
                        // is also handed the user-authorized service.
                        _client = new GSuiteClient(privateKey, accountEmail);

                        var mobileDevices = await _client.GetMobileDevices(service);

                        // The GoogleDevices project template gives the converter the project that
                        // the XML records are built for.
                        MqCenCore.VNProject devicesProject = sess.OpenProject(MqCenCore.VNProject.ProjTemplate.GoogleDevices);
                        _converter = new Converter(devicesProject, RecordImporter.Enums.XMLConverterSpecialCondition.GSuiteDeviceManager);

                        // Writes MobileDevices.xml into the MobileDevices subfolder of the export
                        // base.
                        _converter.ConvertToVNXML(_strPath + "MobileDevices\\", "MobileDevices.xml", mobileDevices);
                    }
                    else
                    {
                        return Json(new { success = false, message = "The census session could not be opened." }, JsonRequestBehavior.AllowGet);
                    }

                    return Json(new
                    {
                        success = true,
                        message = "Now you can close this window"
                    }, JsonRequestBehavior.AllowGet);
                }
                else
                {
                    // No credential yet, so the browser goes to the authorization URL and the flow
                    // comes back here after the callback.
                    return new RedirectResult(result.RedirectUri);
                }

            }
            catch (Exception)
            {

                throw;
            }
        }


        [HttpGet]
        public async Task<ActionResult> ChomeOSDevicesToXML()
        {

            try
            {
                // The username query value is only checked for presence; a missing or empty value
                // returns a JSON failure before any authorization starts.
                if (string.IsNullOrEmpty(Request.QueryString["username"]))
                {
                    return Json(new
                    {
                        success = false,
                        flag = false,
                        message = "The User Name is required."
                    }, JsonRequestBehavior.AllowGet);
                }

                if (AuthResources.AppFlowMetadata == null)
                {
                    AuthResources.AppFlowMetadata = new AppFlowMetadata();
                }

                var result = await new AuthorizationCodeMvcApp(this, AuthResources.AppFlowMetadata).
                    AuthorizeAsync(CancellationToken.None);
                if (result.Credential != null)
                {
                    var service = new DirectoryService(new Google.Apis.Services.
                        BaseClientService.Initializer()
                    {
                        HttpClientInitializer = result.Credential,
                        ApplicationName = ApplicationName,
                    });


                    var sess = new MqCenCore.MqCensusSessionCore();
                    MqCenCore.VNLogonInfoFile logonInfo = new MqCenCore.VNLogonInfoFile(MqCenCore.VNLogonInfoFile.GetServiceLogonInfoFile());

                    if (sess.OpenTrustedSession(logonInfo.User, logonInfo.CenSessionFile, "<trusted-session-key>"))
                    {
                        string privateKey = sess.Settings.GetSettingValue(MqCenCore.ConfigurationItemManager.Setting.GSuitePrivateKey);
                        string accountEmail = sess.Settings.GetSettingValue(MqCenCore.ConfigurationItemManager.Setting.GSuiteServiceAccountEmail);
                        _client = new GSuiteClient(privateKey, accountEmail);


                        // Both lists are fetched before any file is written, so if either fetch
                        // throws, this request writes neither file.
                        var chromeOSDevices = await _client.GetChromeOsDevices(service);
                        var mobileDevices = await _client.GetMobileDevices(service);

                        MqCenCore.VNProject devicesProject = sess.OpenProject(MqCenCore.VNProject.ProjTemplate.GoogleDevices);
                        _converter = new Converter(devicesProject, RecordImporter.Enums.XMLConverterSpecialCondition.GSuiteDeviceManager);

                        // Chrome OS devices go to ChomeOSDevices.xml in their own subfolder,
                        // beside the mobile device file.
                        _converter.ConvertToVNXML(_strPath + "ChromeOsDevices\\", "ChomeOSDevices.xml", chromeOSDevices);
                        _converter.ConvertToVNXML(_strPath + "MobileDevices\\", "MobileDevices.xml", mobileDevices);

                        _importTool = new XMLImportToolManager();

                        // The two import runs are awaited one after the other, and only once both
                        // XML files are written.
                        await _importTool.Run("46");
                        await _importTool.Run("47");
                    }
                    else
                    {
                        return Json(new { success = false, flag = false, message = "The census session could not be opened." }, JsonRequestBehavior.AllowGet);
                    }
                    // On success the browser lands on IndexAsync, which renders its view; failures
                    // return JSON instead.
                    return RedirectToAction("IndexAsync", "GSuite");
                }
                else
                {
                    return new RedirectResult(result.RedirectUri);
                }

            }
            catch (Exception)
            {
                throw;
            }

        }

        [HttpGet]
        public ActionResult IndexAsync(CancellationToken cancellationToken)
        {
            try
            {
                return View();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
