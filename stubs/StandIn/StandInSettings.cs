// Stand-in helper (not a device): where the stand-ins in stubs/ read the settings that point them
// at this machine's files: the program's App.config appSettings, or an environment variable of the
// same name with '.' written as '_' (which wins, so a run or a test can point a stand-in elsewhere).
using System;
using System.Collections.Generic;
using System.Configuration;

namespace StandIn
{
    internal static class StandInSettings
    {
        public static string Get(string key)
        {
            string value = Environment.GetEnvironmentVariable(key.Replace('.', '_'));
            if (string.IsNullOrEmpty(value))
            {
                try
                {
                    value = ConfigurationManager.AppSettings[key];
                }
                catch (ConfigurationErrorsException)
                {
                    value = null;
                }
            }
            return string.IsNullOrEmpty(value) ? null : value.Trim();
        }

        /// <summary>Reads a setting written as "name=value;name=value" (names in any case).</summary>
        public static Dictionary<string, string> GetPairs(string key)
        {
            Dictionary<string, string> pairs = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string value = Get(key);
            if (value == null)
            {
                return pairs;
            }
            foreach (string part in value.Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0)
                {
                    pairs[part.Substring(0, eq).Trim()] = part.Substring(eq + 1).Trim();
                }
            }
            return pairs;
        }
    }
}
