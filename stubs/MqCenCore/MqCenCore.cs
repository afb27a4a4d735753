// Stand-in for the census server client (MqCenCore), a sign-in to the census server that cannot be had
// here. The logon info file (named by the CensusLogonInfoFile setting) and the census session file it
// names hold "Name=value" lines. A trusted session opens when the session file exists and its User is
// the user asked for; its other lines are the session's settings. The key argument is the census
// server's own and is compared to nothing.
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;

namespace MqCenCore
{
    public class VNLogonInfoFile
    {
        public VNLogonInfoFile(string path)
        {
            var values = NameValueFile.Read(path);
            User = values["User"];
            CenSessionFile = values["CenSessionFile"];
        }

        public string User { get; private set; }

        public string CenSessionFile { get; private set; }

        public static string GetServiceLogonInfoFile()
        {
            return ConfigurationManager.AppSettings["CensusLogonInfoFile"];
        }
    }

    public class MqCensusSessionCore
    {
        public ConfigurationItemManager Settings { get; private set; }

        public bool OpenTrustedSession(string user, string sessionFile, string key)
        {
            if (!File.Exists(sessionFile))
            {
                return false;
            }
            var values = NameValueFile.Read(sessionFile);
            string sessionUser;
            if (!values.TryGetValue("User", out sessionUser) || sessionUser != user)
            {
                return false;
            }
            Settings = new ConfigurationItemManager(values);
            return true;
        }

        public VNProject OpenProject(VNProject.ProjTemplate template)
        {
            return new VNProject(template);
        }
    }

    public class ConfigurationItemManager
    {
        public enum Setting
        {
            GSuitePrivateKey,
            GSuiteServiceAccountEmail
        }

        private readonly IDictionary<string, string> _values;

        public ConfigurationItemManager(IDictionary<string, string> values)
        {
            _values = values;
        }

        public string GetSettingValue(Setting setting)
        {
            string value;
            return _values.TryGetValue(setting.ToString(), out value) ? value : null;
        }
    }

    public class VNProject
    {
        public enum ProjTemplate
        {
            GoogleDevices
        }

        public VNProject(ProjTemplate template)
        {
            Template = template;
        }

        public ProjTemplate Template { get; private set; }
    }

    internal static class NameValueFile
    {
        public static Dictionary<string, string> Read(string path)
        {
            return File.ReadAllLines(path)
                .Select(line => line.Split(new[] { '=' }, 2))
                .Where(pair => pair.Length == 2)
                .ToDictionary(pair => pair[0].Trim(), pair => pair[1].Trim());
        }
    }
}
