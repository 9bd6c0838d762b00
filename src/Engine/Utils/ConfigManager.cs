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
        /// Returns null when the key is missing.
        /// </summary>
        public static string GetConfigData(string key)
        {
            var setting = openConfig().AppSettings.Settings[key];
            return setting == null ? null : setting.Value;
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
