// Stand-in for the maker's shared library Commom.Helper: reads the application's settings.
using System.Configuration;

namespace Commom.Helper
{
    /// <summary>
    /// Reads the appSettings of the running application's configuration file.
    /// </summary>
    public static class ConfigurationHelper
    {
        /// <summary>
        /// The value of the key, or null when it is unset.
        /// </summary>
        public static string Get(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }
    }
}
