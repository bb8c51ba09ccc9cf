using System.Configuration;

namespace DAL
{
    /// <summary>
    /// Reads entries of the calling program's configuration file.
    /// </summary>
    public class clsGenralDetails
    {
        /// <summary>
        /// The appSettings entry of that name, or "" when there is none.
        /// </summary>
        public string getConfigurationEntry(string name)
        {
            return ConfigurationManager.AppSettings[name] ?? "";
        }
    }
}
