/*
 * Backs the configuration view. On construction it loads the current settings into a ConfigUi
 * instance and creates two commands. Apply writes each setting back through ConfigManager, turns
 * the Windows startup entry on or off, and then sends the "doCloseCfgView" message through
 * App.Messenger. Close sends only that message, so edits are left unwritten.
 */
namespace BloggerAutoPoster.Infrastructure.ViewModels
{
    using Common.Mvvm;
    using Common.Toolkit;
    using Models;
    using BloggerAutoPosterService.Engine.Core;
    using BloggerAutoPosterService.Engine.Utils;

    public class ConfigViewModel
    {
        #region Constructor
        public ConfigViewModel()
        {
            setupItemsData();
            setupCommands();
        }
        #endregion


        #region Commands
        public DelegateCommand<object> DoApplyConfig { get; set; }

        public DelegateCommand<object> DoCloseConfig { get; set; }
        #endregion

        #region Properties
        public ConfigUi ConfigUiData { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// The writes run in a fixed order with no error handling here, so an exception from any
        /// call leaves earlier keys written, later ones not, and the view open.
        /// </summary>
        void doApplyConfig(object data)
        {
            ConfigManager.SetConfigData("BlogUrl", ConfigUiData.BlogUrl);
            ConfigManager.SetConfigData("FeedToParse", ConfigUiData.FeedToParse);
            ConfigManager.SetConfigData("GooglePlusUserId", ConfigUiData.GooglePlusUserId);
            // Booleans are stored as "true" or "false" and ints as their ToString() text, e.g. a
            // port of 8080 becomes "8080".
            ConfigManager.SetConfigData("IsProxyEnabled", ConfigUiData.IsProxyEnabled ? "true" : "false");
            ConfigManager.SetConfigData("Password", ConfigUiData.Password);
            ConfigManager.SetConfigData("PostAt", ConfigUiData.PostAt);
            ConfigManager.SetConfigData("ProxyServerAddress", ConfigUiData.ProxyServerAddress);
            ConfigManager.SetConfigData("ProxyServerPassword", ConfigUiData.ProxyServerPassword);
            ConfigManager.SetConfigData("ProxyServerPort", ConfigUiData.ProxyServerPort.ToString());
            ConfigManager.SetConfigData("ProxyServerUserName", ConfigUiData.ProxyServerUserName);
            ConfigManager.SetConfigData("ReadSitesDataIntervalMin", ConfigUiData.ReadSitesDataIntervalMin.ToString());
            ConfigManager.SetConfigData("Tag", ConfigUiData.Tag);
            ConfigManager.SetConfigData("Title", ConfigUiData.Title);
            ConfigManager.SetConfigData("UsePersianDate", ConfigUiData.UsePersianDate ? "true" : "false");
            ConfigManager.SetConfigData("UserName", ConfigUiData.UserName);

            // RunAtStartup has no ConfigManager key; its state lives only in RunOnWindowsStartup,
            // which is also where setupItemsData reads it from.
            if (ConfigUiData.RunAtStartup)
            {
                RunOnWindowsStartup.Do();
            }
            else
            {
                RunOnWindowsStartup.Undo();
            }

            App.Messenger.NotifyColleagues("doCloseCfgView");
        }

        /// <summary>
        /// Static because it touches no instance state; whatever was edited in ConfigUiData is not
        /// saved.
        /// </summary>
        static void doCloseConfig(object data)
        {
            App.Messenger.NotifyColleagues("doCloseCfgView");
        }

        void setupCommands()
        {
            // Both commands can always execute, since their predicates return true for any
            // argument.
            DoApplyConfig = new DelegateCommand<object>(doApplyConfig, obj => true);
            DoCloseConfig = new DelegateCommand<object>(doCloseConfig, obj => true);
        }

        /// <summary>
        /// Builds a fresh ConfigUi on each call, replacing the previous instance rather than
        /// updating it.
        /// </summary>
        void setupItemsData()
        {
            var serviceConfig = new ServiceConfig(true);

            // The lists are joined with the comma that ServiceConfig splits on, e.g. ["a", "b"]
            // becomes "a,b"; an empty list gives "".
            ConfigUiData = new ConfigUi
            {
                BlogUrl = serviceConfig.BlogUrl,
                FeedToParse = string.Join(",", serviceConfig.FeedToParse),
                GooglePlusUserId = string.Join(",", serviceConfig.GooglePlusUserId),
                IsProxyEnabled = serviceConfig.IsProxyEnabled,
                Password = serviceConfig.Password,
                PostAt = serviceConfig.PostAt,
                ProxyServerAddress = serviceConfig.ProxyServerAddress,
                ProxyServerPassword = serviceConfig.ProxyServerPassword,
                ProxyServerPort = serviceConfig.ProxyServerPort,
                ProxyServerUserName = serviceConfig.ProxyServerUserName,
                ReadSitesDataIntervalMin = serviceConfig.ReadSitesDataIntervalMin,
                RunAtStartup = RunOnWindowsStartup.IsEnabled(),
                Tag = serviceConfig.Tag,
                Title = serviceConfig.Title,
                UsePersianDate = serviceConfig.UsePersianDate,
                UserName = serviceConfig.UserName
            };
        }
        #endregion
    }
}
