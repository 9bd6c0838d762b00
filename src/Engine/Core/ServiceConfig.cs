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
            // Lists start empty rather than null, so an instance built with false is still usable.
            FeedToParse = new List<string>();
            GooglePlusUserId = new List<string>();
            if (!readConfig)
                return;

            // Every key below is read from this one snapshot of the file.
            var settings = ConfigManager.GetConfigData();
            // A key missing from the file yields null instead of throwing.
            Func<string, string> getConfigData = key => settings[key] == null ? null : settings[key].Value;
            BlogUrl = getConfigData("BlogUrl");
            FeedToParse = splitList(getConfigData("FeedToParse"));
            GooglePlusUserId = splitList(getConfigData("GooglePlusUserId"));
            // bool.Parse and int.Parse throw on a missing or malformed value, so these four
            // settings must be saved before reading.
            IsProxyEnabled = bool.Parse(getConfigData("IsProxyEnabled"));
            Password = getConfigData("Password");
            PostAt = getConfigData("PostAt");
            ProxyServerAddress = getConfigData("ProxyServerAddress");
            ProxyServerPassword = getConfigData("ProxyServerPassword");
            ProxyServerPort = int.Parse(getConfigData("ProxyServerPort"));
            ProxyServerUserName = getConfigData("ProxyServerUserName");
            ReadSitesDataIntervalMin = int.Parse(getConfigData("ReadSitesDataIntervalMin"));
            Tag = getConfigData("Tag");
            Title = getConfigData("Title");
            UsePersianDate = bool.Parse(getConfigData("UsePersianDate"));
            UserName = getConfigData("UserName");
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
            // Empty pieces are dropped: "a,,b," gives [a, b] and "" gives an empty list; a null
            // value throws.
            return new List<string>(value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
        }
    }
}
