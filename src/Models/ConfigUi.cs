/*
 * Holds an editable copy of the service settings shown in the configuration view, with one
 * property per setting, each backed by a private field. Every setter compares the new value with
 * the stored one and returns early when they are equal. Otherwise it stores the value and calls
 * RaisePropertyChanged with the property's name. ConfigViewModel fills an instance from
 * ServiceConfig and the startup state. It later reads each property back and writes it through
 * ConfigManager under a key equal to the property name, for all but RunAtStartup.
 */
namespace BloggerAutoPoster.Infrastructure.Models
{
    using Common.Mvvm;

    public class ConfigUi : ViewModelBase
    {
        private string _blogUrl;

        public string BlogUrl
        {
            get { return _blogUrl; }
            set
            {
                // Strings compare by value here, so assigning an equal string, or null over null,
                // raises no notification.
                if (_blogUrl == value)
                    return;

                _blogUrl = value;
                // The name is passed as a literal, so renaming the property without changing this
                // string would notify under the old name.
                RaisePropertyChanged("BlogUrl");
            }
        }

        private string _feedToParse;

        /// <summary>
        /// Holds a whole list as one comma-separated string; ConfigViewModel saves it in that
        /// joined form without splitting it.
        /// </summary>
        public string FeedToParse
        {
            get { return _feedToParse; }
            set
            {
                if (_feedToParse == value)
                    return;

                _feedToParse = value;
                RaisePropertyChanged("FeedToParse");
            }
        }


        private string _googlePlusUserId;

        /// <summary>
        /// Filled the same way as FeedToParse: entries are joined with a comma.
        /// </summary>
        public string GooglePlusUserId
        {
            get { return _googlePlusUserId; }
            set
            {
                if (_googlePlusUserId == value)
                    return;

                _googlePlusUserId = value;
                RaisePropertyChanged("GooglePlusUserId");
            }
        }


        /// <summary>
        /// Stored as a bool here; ConfigViewModel writes it to ConfigManager as the lowercase text
        /// "true" or "false".
        /// </summary>
        private bool _isProxyEnabled;

        public bool IsProxyEnabled
        {
            get { return _isProxyEnabled; }
            set
            {
                if (_isProxyEnabled == value)
                    return;

                _isProxyEnabled = value;
                RaisePropertyChanged("IsProxyEnabled");
            }
        }


        private string _password;

        public string Password
        {
            get { return _password; }
            set
            {
                if (_password == value)
                    return;

                _password = value;
                RaisePropertyChanged("Password");
            }
        }


        /// <summary>
        /// Kept as free text; nothing in this class parses or checks its format.
        /// </summary>
        private string _postAt;

        public string PostAt
        {
            get { return _postAt; }
            set
            {
                if (_postAt == value)
                    return;

                _postAt = value;
                RaisePropertyChanged("PostAt");
            }
        }


        private string _proxyServerAddress;

        public string ProxyServerAddress
        {
            get { return _proxyServerAddress; }
            set
            {
                if (_proxyServerAddress == value)
                    return;

                _proxyServerAddress = value;
                RaisePropertyChanged("ProxyServerAddress");
            }
        }


        private string _proxyServerPassword;

        public string ProxyServerPassword
        {
            get { return _proxyServerPassword; }
            set
            {
                if (_proxyServerPassword == value)
                    return;

                _proxyServerPassword = value;
                RaisePropertyChanged("ProxyServerPassword");
            }
        }


        /// <summary>
        /// Defaults to 0 until set; ConfigViewModel saves it through ToString().
        /// </summary>
        private int _proxyServerPort;

        public int ProxyServerPort
        {
            get { return _proxyServerPort; }
            set
            {
                if (_proxyServerPort == value)
                    return;

                _proxyServerPort = value;
                RaisePropertyChanged("ProxyServerPort");
            }
        }


        private string _proxyServerUserName;

        public string ProxyServerUserName
        {
            get { return _proxyServerUserName; }
            set
            {
                if (_proxyServerUserName == value)
                    return;

                _proxyServerUserName = value;
                RaisePropertyChanged("ProxyServerUserName");
            }
        }


        /// <summary>
        /// Saved like ProxyServerPort, as its ToString() text; no range is enforced here, so zero
        /// or negative values pass through.
        /// </summary>
        private int _readSitesDataIntervalMin;

        public int ReadSitesDataIntervalMin
        {
            get { return _readSitesDataIntervalMin; }
            set
            {
                if (_readSitesDataIntervalMin == value)
                    return;

                _readSitesDataIntervalMin = value;
                RaisePropertyChanged("ReadSitesDataIntervalMin");
            }
        }


        /// <summary>
        /// Unlike the other settings, this is neither read from ServiceConfig nor written through
        /// ConfigManager; ConfigViewModel maps it to RunOnWindowsStartup.IsEnabled, Do and Undo.
        /// </summary>
        private bool _runAtStartup;

        public bool RunAtStartup
        {
            get { return _runAtStartup; }
            set
            {
                if (_runAtStartup == value)
                    return;

                _runAtStartup = value;
                RaisePropertyChanged("RunAtStartup");
            }
        }


        private string _tag;

        public string Tag
        {
            get { return _tag; }
            set
            {
                if (_tag == value)
                    return;

                _tag = value;
                RaisePropertyChanged("Tag");
            }
        }


        private string _title;

        public string Title
        {
            get { return _title; }
            set
            {
                if (_title == value)
                    return;

                _title = value;
                RaisePropertyChanged("Title");
            }
        }


        private bool _usePersianDate;

        /// <summary>
        /// Saved the same way as IsProxyEnabled.
        /// </summary>
        public bool UsePersianDate
        {
            get { return _usePersianDate; }
            set
            {
                if (_usePersianDate == value)
                    return;

                _usePersianDate = value;
                RaisePropertyChanged("UsePersianDate");
            }
        }


        private string _userName;

        public string UserName
        {
            get { return _userName; }
            set
            {
                if (_userName == value)
                    return;

                _userName = value;
                RaisePropertyChanged("UserName");
            }
        }
    }
}
