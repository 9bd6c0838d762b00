namespace BloggerAutoPoster.Common.Toolkit
{
    using System.Reflection;
    using Microsoft.Win32;

    /// <summary>
    /// Starts the program when the current user logs on: a value named after the program, holding
    /// its exe path, under the user's Run key.
    /// </summary>
    public static class RunOnWindowsStartup
    {
        private const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";
        private static readonly Assembly Program = typeof(RunOnWindowsStartup).Assembly;
        private static readonly string ValueName = Program.GetName().Name;

        public static void Do()
        {
            using (var key = Registry.CurrentUser.CreateSubKey(RunKey))
                key.SetValue(ValueName, Program.Location);
        }

        public static void Undo()
        {
            using (var key = Registry.CurrentUser.CreateSubKey(RunKey))
                key.DeleteValue(ValueName, false);
        }

        public static bool IsEnabled()
        {
            using (var key = Registry.CurrentUser.OpenSubKey(RunKey))
                return key != null && key.GetValue(ValueName) != null;
        }
    }
}
