// Stand-in for Google's OAuth 2.0 and Directory API servers, a sign-in service and a server that cannot
// be reached here. It listens on 127.0.0.1 (port: first argument, 8081 when none) and serves:
//   GET  /o/oauth2/v2/auth  grants at once: redirects to redirect_uri with a fresh code and the state
//   POST /token             exchanges a code it issued, once, for the same client and redirect_uri,
//                           for a fresh access token
//   GET  /admin/directory/v1/customer/{customer}/devices/mobile | /devices/chromeos
//   GET  /admin/directory/v1/users?customer={customer}
//                           with a token it issued: the customer's records from google-directory.json,
//                           ordered by orderBy, in pages of maxResults (all when none) from pageToken
//                           on, with nextPageToken while more remain; with fields, only the top-level
//                           fields it names; an unknown customer is 404
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json.Linq;

namespace GoogleServer
{
    public static class Program
    {
        private const string DirectoryPath = "/admin/directory/v1/";
        private static readonly ConcurrentDictionary<string, string> IssuedCodes = new ConcurrentDictionary<string, string>();
        private static readonly ConcurrentDictionary<string, bool> IssuedTokens = new ConcurrentDictionary<string, bool>();
        private static JObject _customers;

        public static void Main(string[] args)
        {
            string port = args.Length > 0 ? args[0] : "8081";
            _customers = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "google-directory.json")));
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("Google stand-in listening on http://127.0.0.1:" + port + "/");
            while (true)
            {
                var context = listener.GetContext();
                Task.Run(() => Handle(context));
            }
        }

        private static void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            var response = context.Response;
            try
            {
                string path = request.Url.AbsolutePath;
                if (path == "/o/oauth2/v2/auth")
                {
                    Authorize(request, response);
                }
                else if (path == "/token" && request.HttpMethod == "POST")
                {
                    string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
                    ExchangeCode(HttpUtility.ParseQueryString(body), response);
                }
                else if (path.StartsWith(DirectoryPath) && request.HttpMethod == "GET")
                {
                    List(request, path.Substring(DirectoryPath.Length).Split('/'), response);
                }
                else
                {
                    Error(response, 404, "Not Found");
                }
            }
            catch (Exception ex)
            {
                Error(response, 500, ex.Message);
            }
            finally
            {
                response.Close();
            }
        }

        private static void Authorize(HttpListenerRequest request, HttpListenerResponse response)
        {
            string clientId = request.QueryString["client_id"];
            string redirectUri = request.QueryString["redirect_uri"];
            if (string.IsNullOrEmpty(clientId) || string.IsNullOrEmpty(redirectUri) || request.QueryString["response_type"] != "code")
            {
                Error(response, 400, "invalid_request");
                return;
            }
            string code = Guid.NewGuid().ToString("N");
            IssuedCodes[code] = clientId + " " + redirectUri;
            response.Redirect(redirectUri + (redirectUri.Contains("?") ? "&" : "?") + "code=" + code
                + "&state=" + Uri.EscapeDataString(request.QueryString["state"] ?? ""));
        }

        private static void ExchangeCode(System.Collections.Specialized.NameValueCollection form, HttpListenerResponse response)
        {
            string issuedTo;
            // Unlike Google's token endpoint, no client_secret is asked for or checked: only the
            // code, client_id and redirect_uri are matched.
            if (form["grant_type"] != "authorization_code" || form["code"] == null
                || !IssuedCodes.TryRemove(form["code"], out issuedTo) || issuedTo != form["client_id"] + " " + form["redirect_uri"])
            {
                Reply(response, 400, new JObject { ["error"] = "invalid_grant" });
                return;
            }
            string token = Guid.NewGuid().ToString("N");
            // Tokens here last as long as the process and never lapse, whatever expires_in says,
            // whereas Google's stop working after that time.
            IssuedTokens[token] = true;
            Reply(response, 200, new JObject { ["access_token"] = token, ["token_type"] = "Bearer", ["expires_in"] = 3600 });
        }

        /// <summary>
        /// segments: customer/{customer}/devices/{mobile|chromeos}, or users.
        /// </summary>
        private static void List(HttpListenerRequest request, string[] segments, HttpListenerResponse response)
        {
            string authorization = request.Headers["Authorization"] ?? "";
            if (!authorization.StartsWith("Bearer ") || !IssuedTokens.ContainsKey(authorization.Substring(7)))
            {
                Error(response, 401, "Invalid Credentials");
                return;
            }
            string customer, collection;
            if (segments.Length == 4 && segments[0] == "customer" && segments[2] == "devices" && (segments[3] == "mobile" || segments[3] == "chromeos"))
            {
                customer = segments[1];
                collection = segments[3] + "devices";
            }
            else if (segments.Length == 1 && segments[0] == "users")
            {
                customer = request.QueryString["customer"];
                collection = "users";
            }
            else
            {
                Error(response, 404, "Not Found");
                return;
            }
            var records = customer == null ? null : _customers[customer]?[collection] as JArray;
            if (records == null)
            {
                Error(response, 404, "Resource Not Found: customer");
                return;
            }
            string orderBy = request.QueryString["orderBy"];
            string field = orderBy == "email" ? "primaryEmail" : orderBy;
            var listed = field == null ? records.AsEnumerable() : records.OrderBy(record => (string)record[field], StringComparer.Ordinal);
            int skipped, maxResults;
            int.TryParse(request.QueryString["pageToken"], out skipped);
            var remaining = listed.Skip(skipped).ToList();
            var page = new JObject { ["kind"] = "admin#directory#" + collection };
            if (int.TryParse(request.QueryString["maxResults"], out maxResults) && remaining.Count > maxResults)
            {
                remaining = remaining.Take(maxResults).ToList();
                // The page token is the count of records already sent: 52 records with maxResults
                // 50 give nextPageToken "50" and then a last page of 2, whereas Google's tokens
                // are opaque strings.
                page["nextPageToken"] = (skipped + maxResults).ToString();
            }
            page[collection] = new JArray(remaining);
            // Partial response: with fields, only the top-level fields it names are sent.
            string fields = request.QueryString["fields"];
            foreach (var property in page.Properties().ToList())
            {
                if (fields != null && !fields.Split(',').Contains(property.Name))
                {
                    property.Remove();
                }
            }
            Reply(response, 200, page);
        }

        private static void Error(HttpListenerResponse response, int status, string message)
        {
            Reply(response, status, new JObject { ["error"] = new JObject { ["code"] = status, ["message"] = message } });
        }

        private static void Reply(HttpListenerResponse response, int status, JObject body)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(body.ToString());
            response.StatusCode = status;
            response.ContentType = "application/json; charset=UTF-8";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }
}
