using System.Collections.Generic;
using BloggerAutoPoster.Infrastructure.Models;
using BloggerAutoPosterService.Engine.Models;
using Xunit;

public class ModelTests
{
    [Fact]
    public void NewsItemsKeepTheListOrder()
    {
        var list = new List<NewsRecord> { new NewsRecord(), new NewsRecord(), new NewsRecord() };

        // Assert.Equal compares item by item in order, so any reordering by NewsItems fails here.
        Assert.Equal(list, new NewsItems(list));
    }

    [Fact]
    public void ConfigUiRaisesItsOwnNameOnlyOnChange()
    {
        var configUi = new ConfigUi();
        var raised = new List<string>();
        configUi.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);

        configUi.ProxyServerPort = 8080;
        // Setting the same value again must not raise a second event.
        configUi.ProxyServerPort = 8080;

        Assert.Equal(new[] { "ProxyServerPort" }, raised);
    }
}
