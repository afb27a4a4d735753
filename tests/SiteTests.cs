using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Xml.Linq;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// Through the running site and the Google stand-in, as scripts/start runs them. SITE_WORKING_FOLDER
    /// is the site's working folder: the census session files are there, and the XML files and the
    /// import log land there.
    /// </summary>
    public class SiteTests : IDisposable
    {
        private const string Site = "http://127.0.0.1:8080/connect/";
        private static readonly string WorkingFolder = Environment.GetEnvironmentVariable("SITE_WORKING_FOLDER");
        /// <summary>
        /// Path.Combine returns its second argument unchanged when that argument is rooted, so this
        /// is the absolute Import\ExternalData folder; the trailing backslash lets the next lines
        /// append subfolder names directly.
        /// </summary>
        private static readonly string ExternalData = Path.Combine(WorkingFolder, @"C:\Program Files (x86)\Vector\ConnectServer\Import\ExternalData\");
        private static readonly string MobileXml = Path.Combine(ExternalData + @"MobileDevices\", "MobileDevices.xml");
        private static readonly string ChromeOsXml = Path.Combine(ExternalData + @"ChromeOsDevices\", "ChomeOSDevices.xml");
        private static readonly string ImportLog = Path.Combine(WorkingFolder, "XMLImport.log");
        private static readonly string SessionFile = Path.Combine(WorkingFolder, "census.session");
        /// <summary>
        /// This runs once per test instance, before the test body. The session file must already
        /// exist, or construction throws.
        /// </summary>
        private readonly string _session = File.ReadAllText(SessionFile);
        /// <summary>
        /// Turning off automatic redirects keeps each 302 visible to the tests. The cookie
        /// container carries the site's sign-in cookies across every request within one test.
        /// </summary>
        private readonly HttpClient _browser = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false, CookieContainer = new CookieContainer() });

        public SiteTests()
        {
            // File.Delete raises no error for an absent file, so a clean start needs no existence
            // check.
            File.Delete(MobileXml);
            File.Delete(ChromeOsXml);
            File.Delete(ImportLog);
        }

        public void Dispose()
        {
            // This restores the session file even after the theory below has deleted or replaced
            // it.
            File.WriteAllText(SessionFile, _session);
        }

        /// <summary>
        /// Follows the redirects of a response as a browser would (sign-in when needed), adding each
        /// address to visited; returns the last response.
        /// </summary>
        private async Task<HttpResponseMessage> FollowRedirects(HttpResponseMessage response, List<string> visited)
        {
            // Only 302 Found is followed; any other status, including other redirect codes, is
            // returned as the final response.
            while (response.StatusCode == HttpStatusCode.Found)
            {
                var next = new Uri(response.RequestMessage.RequestUri, response.Headers.Location);
                visited.Add(next.ToString());
                // Every hop is a GET, even when the first request was a POST.
                response = await _browser.GetAsync(next);
            }
            return response;
        }

        /// <summary>
        /// Opens ChomeOSDevicesToXML and follows its redirects; returns every address visited after it.
        /// </summary>
        private async Task<List<string>> SignInThroughChromeOsDevices()
        {
            var visited = new List<string>();
            // The starting address is not added to visited; only the redirect targets are.
            await FollowRedirects(await _browser.GetAsync(Site + "GSuite/ChomeOSDevicesToXML?username=admin"), visited);
            return visited;
        }

        private static IEnumerable<string> Values(string xmlFile, string element)
        {
            // Element values are yielded in document order and lazily, so the file is read when
            // the assertion enumerates them.
            return XDocument.Parse(File.ReadAllText(xmlFile)).Descendants(element).Select(e => e.Value);
        }

        [Fact]
        public async Task SiteRootRedirectsToTheLogonPage()
        {
            var response = await _browser.GetAsync(Site);
            Assert.Equal(HttpStatusCode.Found, response.StatusCode);
            // OriginalString checks the header exactly as sent, as a relative path.
            Assert.Equal("/connect/logon.asp", response.Headers.Location.OriginalString);
        }

        [Fact]
        public async Task IndexAsyncRendersItsPage()
        {
            Assert.Contains("<h1>G Suite devices</h1>", await _browser.GetStringAsync(Site + "GSuite/IndexAsync"));
        }

        [Fact]
        public async Task WebApiAnswersInJsonWhenXmlIsAsked()
        {
            var request = new HttpRequestMessage(HttpMethod.Get, Site + "api/Devices/List/5");
            request.Headers.Accept.ParseAdd("application/xml");
            var response = await _browser.SendAsync(request);
            Assert.Equal("application/json", response.Content.Headers.ContentType.MediaType);
            // The test asks for XML but requires a JSON body naming the missing Devices
            // controller.
            Assert.Contains("No type was found that matches the controller named 'Devices'", await response.Content.ReadAsStringAsync());
        }

        [Fact]
        public async Task SignInReturnsToTheStartingPageThenWritesBothFilesAndRunsTheImportJobs()
        {
            var visited = await SignInThroughChromeOsDevices();

            // There are four hops: the authorization page, the callback carrying a code and state,
            // the starting action again, and finally IndexAsync.
            Assert.Equal(4, visited.Count);
            Assert.StartsWith("http://127.0.0.1:8081/o/oauth2/v2/auth?", visited[0]);
            Assert.Matches(@"^http://127\.0\.0\.1:8080/connect/AuthCallback/IndexAsync\?code=\w+&state=", visited[1]);
            Assert.Equal(Site + "GSuite/ChomeOSDevicesToXML?username=admin", visited[2]);
            Assert.Equal(Site + "GSuite/IndexAsync", visited[3]);
            Assert.Equal(new[] { "SN-A100", "SN-B200", "SN-C300" }, Values(ChromeOsXml, "SerialNumber"));
            Assert.Equal(new[] { "mob-0100", "mob-0200", "mob-0300" }, Values(MobileXml, "DeviceId"));
            // The log must hold exactly these two lines, in this order.
            Assert.Equal(new[] { "46", "47" }, File.ReadAllLines(ImportLog));
            // The log is written no earlier than the mobile XML file.
            Assert.True(File.GetLastWriteTimeUtc(ImportLog) >= File.GetLastWriteTimeUtc(MobileXml));
        }

        [Fact]
        public async Task MobileDevicesToXmlSignsInThenAnswersSuccess()
        {
            var visited = new List<string>();
            // The POST has no body. After sign-in, the chain must end back at the same action,
            // which then answers with JSON.
            var response = await FollowRedirects(await _browser.PostAsync(Site + "GSuite/MobileDevicesToXML", null), visited);
            Assert.Equal(Site + "GSuite/MobileDevicesToXML", visited.Last());
            Assert.Contains("\"success\":true", await response.Content.ReadAsStringAsync());
            Assert.Equal(new[] { "mob-0100", "mob-0200", "mob-0300" }, Values(MobileXml, "DeviceId"));
        }

        [Fact]
        public async Task ChromeOsDevicesToXmlWithoutUserNameAnswersTheError()
        {
            // GetStringAsync throws on a non-success status, so this also requires a success code
            // and no sign-in redirect.
            var body = await _browser.GetStringAsync(Site + "GSuite/ChomeOSDevicesToXML");
            Assert.Equal("{\"success\":false,\"flag\":false,\"message\":\"The User Name is required.\"}", body);
        }

        [Fact]
        public async Task CallbackWithoutCodeFailsWithTokenResponseException()
        {
            // The request has an error and no code, which must produce a 500 whose body names the
            // exception.
            var response = await _browser.GetAsync(Site + "AuthCallback/IndexAsync?error=access_denied&state=x");
            Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
            Assert.Contains("TokenResponseException", await response.Content.ReadAsStringAsync());
        }

        [Theory]
        [InlineData(null)]
        [InlineData("User=someone-else\nGSuitePrivateKey=C01standin\n")]
        public async Task WithoutATrustedSessionNothingIsWrittenAndBothActionsFail(string session)
        {
            // This signs in first, so cookies are valid, then clears the files that sign-in wrote,
            // so the final check sees only what the later calls write.
            await SignInThroughChromeOsDevices();
            File.Delete(MobileXml);
            File.Delete(ChromeOsXml);
            File.Delete(ImportLog);
            // A null case removes the session file; the other case replaces it with a different
            // user's entry.
            if (session == null)
            {
                File.Delete(SessionFile);
            }
            else
            {
                File.WriteAllText(SessionFile, session);
            }

            // No redirects are followed here, so the failure must appear in the direct response
            // body.
            var response = await _browser.PostAsync(Site + "GSuite/MobileDevicesToXML", null);
            Assert.Contains("\"success\":false", await response.Content.ReadAsStringAsync());
            response = await _browser.GetAsync(Site + "GSuite/ChomeOSDevicesToXML?username=admin");
            Assert.Contains("\"success\":false", await response.Content.ReadAsStringAsync());
            Assert.False(File.Exists(MobileXml) || File.Exists(ChromeOsXml) || File.Exists(ImportLog));
        }
    }
}
