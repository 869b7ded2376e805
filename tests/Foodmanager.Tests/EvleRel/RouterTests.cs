using System;
using System.Linq;
using EvleRel.Controls.Pages;
using EvleRel.Router;
using Foodmanager.Tests.Support;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

namespace Foodmanager.Tests.EvleRel
{
    public class RouterTests : EvleRelTest
    {
        public RouterTests(ServerFixture server) : base(server)
        {
        }

        [Theory]
        [InlineData("https://fm.foodapp.example/Feedback", "/Feedback", null)]
        [InlineData("https://fm.foodapp.example/Fridge/ConfirmShare?shareToken=a1b2&x", "/Fridge/ConfirmShare", "shareToken=a1b2,x=")]
        [InlineData("https://www.example.org/about", null, null)]
        public void AppPathsStayInTheAppWithTheirArgumentsAndOtherLinksOpenTheBrowser(string url, string path, string arguments)
        {
            // Routes are expected to use the main page's navigator, so a master-detail shell is
            // installed before the link is handled.
            var shell = new CustomMasterDetailPage(new ContentPage(), navigator => new ContentPage { Title = "Menu" });
            Application.Current.MainPage = shell;

            // Both app paths and foreign links report true. Foreign links go to the launcher
            // instead of a route.
            Run(async () => Assert.True(await ApplicationRouter.Instance.HandleUriAsync(new Uri(url))));

            if (path == null)
            {
                Assert.Empty(Platform.Routes);
                Assert.Equal(url, Launcher.Opened.Last());
                return;
            }
            var route = Assert.Single(Platform.Routes);
            Assert.Equal(path, route.Path);
            Assert.Same(shell.Navigator, route.Context);
            // Query pairs become arguments, and a key with no value, such as x, gets an empty
            // value. A link without a query gives null arguments.
            Assert.Equal(arguments, route.Arguments == null ? null : string.Join(",", route.Arguments.Select(a => a.Key + "=" + a.Value)));
        }
    }
}
