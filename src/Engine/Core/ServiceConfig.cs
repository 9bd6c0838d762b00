namespace BloggerAutoPosterService.Engine.Core
{
    using System;
    using System.Collections.Generic;
    using Utils;

    /// <summary>
    /// The saved settings, as ConfigManager keeps them. Lists are saved as one value, split on a
    /// comma.
    /// </summary>
    public class ServiceConfig
    {
        /// <param name="readConfig">true reads the saved settings now; false leaves the defaults.</param>
        public ServiceConfig(bool readConfig)
        {
            FeedToParse = new List<string>();
            GooglePlusUserId = new List<string>();
            if (!readConfig)
                return;

            BlogUrl = ConfigManager.GetConfigData("BlogUrl");
            FeedToParse = splitList(ConfigManager.GetConfigData("FeedToParse"));
            GooglePlusUserId = splitList(ConfigManager.GetConfigData("GooglePlusUserId"));
            IsProxyEnabled = bool.Parse(ConfigManager.GetConfigData("IsProxyEnabled"));
            Password = ConfigManager.GetConfigData("Password");
            PostAt = ConfigManager.GetConfigData("PostAt");
            ProxyServerAddress = ConfigManager.GetConfigData("ProxyServerAddress");
            ProxyServerPassword = ConfigManager.GetConfigData("ProxyServerPassword");
            ProxyServerPort = int.Parse(ConfigManager.GetConfigData("ProxyServerPort"));
            ProxyServerUserName = ConfigManager.GetConfigData("ProxyServerUserName");
            ReadSitesDataIntervalMin = int.Parse(ConfigManager.GetConfigData("ReadSitesDataIntervalMin"));
            Tag = ConfigManager.GetConfigData("Tag");
            Title = ConfigManager.GetConfigData("Title");
            UsePersianDate = bool.Parse(ConfigManager.GetConfigData("UsePersianDate"));
            UserName = ConfigManager.GetConfigData("UserName");
        }

        public string BlogUrl { get; private set; }
        public List<string> FeedToParse { get; private set; }
        public List<string> GooglePlusUserId { get; private set; }
        public bool IsProxyEnabled { get; private set; }
        public string Password { get; private set; }
        public string PostAt { get; private set; }
        public string ProxyServerAddress { get; private set; }
        public string ProxyServerPassword { get; private set; }
        public int ProxyServerPort { get; private set; }
        public string ProxyServerUserName { get; private set; }
        public int ReadSitesDataIntervalMin { get; private set; }
        public string Tag { get; private set; }
        public string Title { get; private set; }
        public bool UsePersianDate { get; private set; }
        public string UserName { get; private set; }

        private static List<string> splitList(string value)
        {
            return new List<string>(value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
        }
    }
}
