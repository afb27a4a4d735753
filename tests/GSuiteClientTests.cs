using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Google.Apis.Admin.Directory.directory_v1;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Services;
using GSuiteAPI;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// Against the Google stand-in on 127.0.0.1:8081, whose customer C01standin has three mobile and
    /// three ChromeOS devices and two users, out of order; C02large has 52 mobile devices and 11 users,
    /// more than one page of each.
    /// </summary>
    public class GSuiteClientTests
    {
        private const string Google = "http://127.0.0.1:8081/";
        private readonly GSuiteClient _client = new GSuiteClient("C01standin", "census-import@example.org");

        /// <summary>Signs in to the stand-in as a web client would; a Directory service with that token.</summary>
        private static async Task<DirectoryService> Service()
        {
            // Redirects aren't followed, so the consent reply's Location header, which carries the
            // code, can be read here.
            using (var http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }))
            {
                var consent = await http.GetAsync(Google + "o/oauth2/v2/auth?response_type=code&client_id=tests&redirect_uri=http://localhost/cb&state=s");
                // The code is the first query pair, so the query starts with "?code=" and
                // Substring(6) drops that prefix; "?code=ab12&state=s" gives "ab12".
                string code = consent.Headers.Location.Query.Split('&').First(p => p.StartsWith("?code=")).Substring(6);
                var token = await http.PostAsync(Google + "token", new FormUrlEncodedContent(new[]
                {
                    new System.Collections.Generic.KeyValuePair<string, string>("grant_type", "authorization_code"),
                    new System.Collections.Generic.KeyValuePair<string, string>("code", code),
                    new System.Collections.Generic.KeyValuePair<string, string>("client_id", "tests"),
                    new System.Collections.Generic.KeyValuePair<string, string>("redirect_uri", "http://localhost/cb"),
                }));
                string accessToken = (string)JObject.Parse(await token.Content.ReadAsStringAsync())["access_token"];
                return new DirectoryService(new BaseClientService.Initializer
                {
                    HttpClientInitializer = GoogleCredential.FromAccessToken(accessToken),
                    BaseUri = Google,
                });
            }
        }

        [Fact]
        public async Task ListsMobileDevicesByDeviceId()
        {
            var devices = await _client.GetMobileDevices(await Service());
            Assert.Equal(new[] { "mob-0100", "mob-0200", "mob-0300" }, devices.Select(d => d.DeviceId));
            Assert.Equal("iPhone 13", devices[0].Model);

            var large = await new GSuiteClient("C02large", "census-import@example.org").GetMobileDevices(await Service());
            // All 52 in order means every page was fetched and joined, not just the first.
            Assert.Equal(Enumerable.Range(1, 52).Select(i => "mob-" + i.ToString("000")), large.Select(d => d.DeviceId));
        }

        [Fact]
        public async Task ListsChromeOsDevicesBySerialNumber()
        {
            var devices = await _client.GetChromeOsDevices(await Service());
            Assert.Equal(new[] { "SN-A100", "SN-B200", "SN-C300" }, devices.Select(d => d.SerialNumber));
        }

        [Fact]
        public async Task ListsUsersByEmailOnceAServiceIsSet()
        {
            // With no service given yet, both calls give null.
            Assert.Null(_client.GetUsers());
            Assert.Null(await _client.GetMobileDevices());
            await _client.GetMobileDevices(await Service());
            // GetUsers takes no service and uses the one kept from the GetMobileDevices call
            // above.
            Assert.Equal(new[] { "admin@school.example.org", "teacher@school.example.org" }, _client.GetUsers().Select(u => u.PrimaryEmail));

            var large = new GSuiteClient("C02large", "census-import@example.org");
            await large.GetMobileDevices(await Service());
            // The 11 users of C02large come back whole and ordered by email.
            Assert.Equal(Enumerable.Range(1, 11).Select(i => "pupil" + i.ToString("00") + "@large.example.org"), large.GetUsers().Select(u => u.PrimaryEmail));
        }
    }
}
