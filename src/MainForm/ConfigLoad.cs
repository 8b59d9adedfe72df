/*
 * Reads and writes settings in the executable's own configuration file through one Configuration
 * object, opened once in the static constructor and shared by all the properties.
 */
using System.Configuration;

namespace MainForm
{
    public static class ConfigLoad
    {
        private static Configuration Config { get; set; }

        static ConfigLoad()
        {
            if (Config == null)
                Config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
        }

        public static string Floder
        {
            get { return Config.AppSettings.Settings["floder"].Value; }
            set
            {
                Config.AppSettings.Settings["floder"].Value = value;
                // Each assignment saves the file at once, but folder paths already built from the
                // old value in other static fields keep that old value.
                Config.Save();
            }
        }
        public static string UnRemoveList { get { return Config.AppSettings.Settings["UnRemoveList"].Value; } }
    }
}
