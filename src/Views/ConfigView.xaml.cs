namespace BloggerAutoPoster.Views
{
    /// <summary>
    /// The settings window. Its view model ends both Apply and Close with "doCloseCfgView".
    /// </summary>
    public partial class ConfigView
    {
        public ConfigView()
        {
            InitializeComponent();
            App.Messenger.Register("doCloseCfgView", Close);
        }
    }
}
