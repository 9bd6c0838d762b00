using System;
using System.IO;
using BloggerAutoPoster;
using BloggerAutoPoster.Common.Toolkit;
using BloggerAutoPoster.Infrastructure.ViewModels;
using BloggerAutoPosterService.Engine.Core;
using BloggerAutoPosterService.Engine.Utils;
using Xunit;

// The tests of one class run one at a time; each puts back the settings file and the Run value.
public class SettingsTests : IDisposable
{
    /// <summary>
    /// The same path ConfigManager opens, so the test snapshots and restores the exact file it
    /// writes.
    /// </summary>
    private static readonly string ConfigPath = typeof(ConfigManager).Assembly.Location + ".config";
    /// <summary>
    /// xUnit builds a new instance for each test, so these snapshots are taken before every test
    /// and put back by Dispose.
    /// </summary>
    private readonly string _savedConfig = File.ReadAllText(ConfigPath);
    private readonly bool _savedRunAtStartup = RunOnWindowsStartup.IsEnabled();

    public void Dispose()
    {
        File.WriteAllText(ConfigPath, _savedConfig);
        if (_savedRunAtStartup) RunOnWindowsStartup.Do(); else RunOnWindowsStartup.Undo();
    }

    private static Func<bool> listenForClose()
    {
        var closed = false;
        // The messenger is static and never drops callbacks, so earlier tests' listeners stay
        // registered; each test reads only its own flag.
        App.Messenger.Register("doCloseCfgView", () => closed = true);
        return () => closed;
    }

    [Fact]
    public void SavedSettingsLoadIntoTheScreen()
    {
        // Saved before the view model is built, so it loads these values.
        ConfigManager.SetConfigData("FeedToParse", "http://a/feed,http://b/feed");
        ConfigManager.SetConfigData("ProxyServerPort", "8080");
        ConfigManager.SetConfigData("UsePersianDate", "true");
        RunOnWindowsStartup.Do();

        var configUi = new ConfigViewModel().ConfigUiData;

        Assert.Equal("http://a/feed,http://b/feed", configUi.FeedToParse);
        Assert.Equal(8080, configUi.ProxyServerPort);
        Assert.True(configUi.UsePersianDate);
        Assert.True(configUi.RunAtStartup);
        RunOnWindowsStartup.Undo();
        // A new view model is needed to see the Run value removed after the first one loaded it.
        Assert.False(new ConfigViewModel().ConfigUiData.RunAtStartup);
    }

    [Fact]
    public void ApplySavesTheSettingsAndClosesTheScreen()
    {
        var viewModel = new ConfigViewModel();
        viewModel.ConfigUiData.BlogUrl = "http://blog.example";
        viewModel.ConfigUiData.GooglePlusUserId = "1,2";
        viewModel.ConfigUiData.ReadSitesDataIntervalMin = 15;
        viewModel.ConfigUiData.IsProxyEnabled = true;
        viewModel.ConfigUiData.RunAtStartup = true;
        var closed = listenForClose();

        viewModel.DoApplyConfig.Execute(null);

        // A new ServiceConfig rereads the file, so this checks what Apply actually saved.
        var serviceConfig = new ServiceConfig(true);
        Assert.Equal("http://blog.example", serviceConfig.BlogUrl);
        // The saved "1,2" comes back split on the comma into two entries.
        Assert.Equal(new[] { "1", "2" }, serviceConfig.GooglePlusUserId);
        Assert.Equal(15, serviceConfig.ReadSitesDataIntervalMin);
        Assert.True(serviceConfig.IsProxyEnabled);
        Assert.True(RunOnWindowsStartup.IsEnabled());
        Assert.True(closed());
        viewModel.ConfigUiData.RunAtStartup = false;
        viewModel.DoApplyConfig.Execute(null);
        Assert.False(RunOnWindowsStartup.IsEnabled());
    }

    [Fact]
    public void CloseSavesNothing()
    {
        var viewModel = new ConfigViewModel();
        viewModel.ConfigUiData.Title = "unsaved";
        var closed = listenForClose();

        viewModel.DoCloseConfig.Execute(null);

        Assert.True(closed());
        // Comparing the whole file text shows Close wrote nothing.
        Assert.Equal(_savedConfig, File.ReadAllText(ConfigPath));
    }
}
