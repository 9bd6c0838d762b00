namespace BloggerAutoPosterService.Engine.Utils
{
    using System.Configuration;

    /// <summary>
    /// Reads and writes the appSettings of the program's own exe.config, found by the program
    /// assembly's path, so every process that loads the program uses the same file.
    /// </summary>
    public static class ConfigManager
    {
        private static Configuration openConfig()
        {
            return ConfigurationManager.OpenExeConfiguration(typeof(ConfigManager).Assembly.Location);
        }

        /// <summary>
        /// All saved settings, read from the file once.
        /// </summary>
        public static KeyValueConfigurationCollection GetConfigData()
        {
            return openConfig().AppSettings.Settings;
        }

        public static void SetConfigData(string key, string value)
        {
            var config = openConfig();
            var settings = config.AppSettings.Settings;
            if (settings[key] == null)
                settings.Add(key, value);
            else
                settings[key].Value = value;
            config.Save(ConfigurationSaveMode.Modified);
        }
    }
}
