namespace BloggerAutoPoster
{
    using System;
    using System.Windows;
    using Common.Mvvm;
    using Views;

    /// <summary>
    /// The program's start. It derives from no WPF type, so the view models that call App.Messenger
    /// load where WPF does not.
    /// </summary>
    public static class App
    {
        public static readonly Messenger Messenger = new Messenger();

        [STAThread]
        public static void Main()
        {
            new Application().Run(new ConfigView());
        }
    }
}
