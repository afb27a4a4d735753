// Stand-in for the Google.Apis.Admin.Directory.directory_v1 package, which is not served here: the
// Directory service, its scope names, the mobile device, ChromeOS device and user list requests with
// the parameters GSuiteClient sets, and their data classes. Requests run through Google.Apis' own
// ClientServiceRequest. The GoogleDirectoryUrl setting names the server; Google's when unset.
using System.Collections.Generic;
using System.Configuration;
using Google.Apis.Admin.Directory.directory_v1.Data;
using Google.Apis.Discovery;
using Google.Apis.Requests;
using Google.Apis.Services;
using Google.Apis.Util;
using Newtonsoft.Json;

namespace Google.Apis.Admin.Directory.directory_v1
{
    public class DirectoryService : BaseClientService
    {
        public DirectoryService(Initializer initializer) : base(initializer)
        {
            Mobiledevices = new MobiledevicesResource(this);
            Chromeosdevices = new ChromeosdevicesResource(this);
            Users = new UsersResource(this);
        }

        public override string Name { get { return "admin"; } }

        public override string BaseUri
        {
            get { return BaseUriOverride ?? ConfigurationManager.AppSettings["GoogleDirectoryUrl"] ?? "https://admin.googleapis.com/"; }
        }

        public override string BasePath { get { return ""; } }

        public override IList<string> Features { get { return new string[0]; } }

        public MobiledevicesResource Mobiledevices { get; private set; }

        public ChromeosdevicesResource Chromeosdevices { get; private set; }

        public UsersResource Users { get; private set; }

        public static class Scope
        {
            public const string AdminDirectoryDeviceChromeos = "https://www.googleapis.com/auth/admin.directory.device.chromeos";
            public const string AdminDirectoryDeviceChromeosReadonly = "https://www.googleapis.com/auth/admin.directory.device.chromeos.readonly";
            public const string AdminDirectoryDeviceMobile = "https://www.googleapis.com/auth/admin.directory.device.mobile";
            public const string AdminDirectoryDeviceMobileAction = "https://www.googleapis.com/auth/admin.directory.device.mobile.action";
            public const string AdminDirectoryDeviceMobileReadonly = "https://www.googleapis.com/auth/admin.directory.device.mobile.readonly";
            public const string AdminDirectoryUserReadonly = "https://www.googleapis.com/auth/admin.directory.user.readonly";
        }
    }

    /// <summary>
    /// A GET list request whose parameters are its properties marked with RequestParameter.
    /// </summary>
    public abstract class DirectoryBaseServiceRequest<TResponse> : ClientServiceRequest<TResponse>
    {
        protected DirectoryBaseServiceRequest(IClientService service) : base(service)
        {
            InitParameters();
        }

        [RequestParameter("fields", RequestParameterType.Query)]
        public virtual string Fields { get; set; }

        [RequestParameter("key", RequestParameterType.Query)]
        public virtual string Key { get; set; }

        [RequestParameter("pageToken", RequestParameterType.Query)]
        public virtual string PageToken { get; set; }

        public override string MethodName { get { return "list"; } }

        public override string HttpMethod { get { return "GET"; } }

        protected override void InitParameters()
        {
            base.InitParameters();
            foreach (var property in GetType().GetProperties())
            {
                var parameter = property.GetCustomAttribute<RequestParameterAttribute>();
                if (parameter != null)
                {
                    RequestParameters.Add(parameter.Name, new Parameter
                    {
                        Name = parameter.Name,
                        IsRequired = parameter.Type == RequestParameterType.Path,
                        ParameterType = parameter.Type == RequestParameterType.Path ? "path" : "query"
                    });
                }
            }
        }
    }

    /// <summary>
    /// Lists one customer's devices of one kind (mobile, chromeos).
    /// </summary>
    public abstract class DevicesListRequest<TResponse> : DirectoryBaseServiceRequest<TResponse>
    {
        private readonly string kind;

        protected DevicesListRequest(IClientService service, string customerId, string kind) : base(service)
        {
            CustomerId = customerId;
            this.kind = kind;
        }

        [RequestParameter("customerId", RequestParameterType.Path)]
        public virtual string CustomerId { get; private set; }

        [RequestParameter("projection", RequestParameterType.Query)]
        public virtual ProjectionEnum? Projection { get; set; }

        public override string RestPath { get { return "admin/directory/v1/customer/{customerId}/devices/" + kind; } }

        /// <summary>
        /// Projection has only FULL in this stub; the library's enum for these device lists also
        /// offers BASIC.
        /// </summary>
        public enum ProjectionEnum { [StringValue("FULL")] FULL }
    }

    public class MobiledevicesResource
    {
        private readonly IClientService service;

        public MobiledevicesResource(IClientService service)
        {
            this.service = service;
        }

        public virtual ListRequest List(string customerId)
        {
            return new ListRequest(service, customerId);
        }

        public class ListRequest : DevicesListRequest<MobileDevices>
        {
            public ListRequest(IClientService service, string customerId) : base(service, customerId, "mobile")
            {
            }

            [RequestParameter("maxResults", RequestParameterType.Query)]
            public virtual int? MaxResults { get; set; }

            [RequestParameter("orderBy", RequestParameterType.Query)]
            public virtual OrderByEnum? OrderBy { get; set; }

            /// <summary>
            /// Only deviceId here; the library's mobile device orderBy enum also has keys such as
            /// email, model and status.
            /// </summary>
            public enum OrderByEnum { [StringValue("deviceId")] DeviceId }
        }
    }

    public class ChromeosdevicesResource
    {
        private readonly IClientService service;

        public ChromeosdevicesResource(IClientService service)
        {
            this.service = service;
        }

        public virtual ListRequest List(string customerId)
        {
            return new ListRequest(service, customerId);
        }

        /// <summary>
        /// Unlike the library's ChromeOS list request, this one has no MaxResults property, so no
        /// page size can be set on it.
        /// </summary>
        public class ListRequest : DevicesListRequest<ChromeOsDevices>
        {
            public ListRequest(IClientService service, string customerId) : base(service, customerId, "chromeos")
            {
            }

            [RequestParameter("orderBy", RequestParameterType.Query)]
            public virtual OrderByEnum? OrderBy { get; set; }

            /// <summary>
            /// Only serialNumber here; the library's ChromeOS orderBy enum lists further keys such
            /// as status and lastSync.
            /// </summary>
            public enum OrderByEnum { [StringValue("serialNumber")] SerialNumber }
        }
    }

    public class UsersResource
    {
        private readonly IClientService service;

        public UsersResource(IClientService service)
        {
            this.service = service;
        }

        public virtual ListRequest List()
        {
            return new ListRequest(service);
        }

        public class ListRequest : DirectoryBaseServiceRequest<Users>
        {
            public ListRequest(IClientService service) : base(service)
            {
            }

            [RequestParameter("customer", RequestParameterType.Query)]
            public virtual string Customer { get; set; }

            [RequestParameter("maxResults", RequestParameterType.Query)]
            public virtual int? MaxResults { get; set; }

            [RequestParameter("orderBy", RequestParameterType.Query)]
            public virtual OrderByEnum? OrderBy { get; set; }

            [RequestParameter("projection", RequestParameterType.Query)]
            public virtual ProjectionEnum? Projection { get; set; }

            public override string RestPath { get { return "admin/directory/v1/users"; } }

            /// <summary>
            /// Only email here, where the library's users orderBy enum also has familyName and
            /// givenName; likewise Projection below lacks the library's basic and custom.
            /// </summary>
            public enum OrderByEnum { [StringValue("email")] Email }

            public enum ProjectionEnum { [StringValue("full")] Full }
        }
    }
}

namespace Google.Apis.Admin.Directory.directory_v1.Data
{
    /// <summary>
    /// This stub maps only deviceId and model, while the library's MobileDevice holds many more
    /// fields of the resource; any others in a reply are dropped on reading.
    /// </summary>
    public class MobileDevice
    {
        [JsonProperty("deviceId")]
        public virtual string DeviceId { get; set; }

        [JsonProperty("model")]
        public virtual string Model { get; set; }
    }

    public class MobileDevices
    {
        [JsonProperty("mobiledevices")]
        public virtual IList<MobileDevice> Mobiledevices { get; set; }

        [JsonProperty("nextPageToken")]
        public virtual string NextPageToken { get; set; }
    }

    public class ChromeOsDevice
    {
        [JsonProperty("serialNumber")]
        public virtual string SerialNumber { get; set; }

        [JsonProperty("model")]
        public virtual string Model { get; set; }
    }

    public class ChromeOsDevices
    {
        [JsonProperty("chromeosdevices")]
        public virtual IList<ChromeOsDevice> Chromeosdevices { get; set; }

        [JsonProperty("nextPageToken")]
        public virtual string NextPageToken { get; set; }
    }

    public class User
    {
        [JsonProperty("primaryEmail")]
        public virtual string PrimaryEmail { get; set; }
    }

    public class Users
    {
        [JsonProperty("users")]
        public virtual IList<User> UsersValue { get; set; }

        [JsonProperty("nextPageToken")]
        public virtual string NextPageToken { get; set; }
    }
}
