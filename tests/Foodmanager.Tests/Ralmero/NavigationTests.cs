using System.Collections.Generic;
using Ralmero.Forms.Navigation;
using Xamarin.Forms;
using Xunit;

namespace Foodmanager.Tests.Ralmero
{
    /// <summary>
    /// The test is the listener and records each message and result it hears.
    /// </summary>
    public class NavigationTests : FormsTest, IPushForResultListener
    {
        private readonly List<(string Message, object Result)> _results = new List<(string, object)>();

        public void OnNavigationResult(string message, object result) => _results.Add((message, result));

        [Theory]
        [InlineData(false, true)]
        [InlineData(false, false)]
        [InlineData(true, true)]
        [InlineData(true, false)]
        public void ThePushingListenerHearsTheResultOrNullWhenThePageLeaves(bool modal, bool withResult)
        {
            var root = new NavigationPage(new ContentPage());
            // Creating the Application makes it current, with the navigation root as its main
            // page.
            new Application { MainPage = root };
            var page = new ContentPage();
            Run(async () =>
            {
                if (modal)
                    await root.Navigation.PushModalForResultAsync(this, new NavigationPage(page), "Pick");
                else
                    await root.Navigation.PushForResultAsync(this, page, "Pick");
            });
            // Nothing is reported while the pushed page is still shown.
            Assert.Empty(_results);

            Run(async () =>
            {
                if (modal && withResult)
                    await page.Navigation.PopModalWithResultAsync(42);
                else if (modal)
                    await page.Navigation.PopModalAsync();
                else if (withResult)
                    await page.Navigation.PopWithResultAsync(42);
                else
                    await page.Navigation.PopAsync();
            });

            // A pop without a result reports null, under the message given at the push.
            Assert.Equal(new[] { ("Pick", withResult ? (object)42 : null) }, _results);
            Assert.Single(root.Navigation.NavigationStack);
            Assert.Empty(root.Navigation.ModalStack);
        }

        [Fact]
        public void TheServicePushesOntoTheDetailClosesTheMenuAndAPopMayNameTheMessage()
        {
            var detail = new NavigationPage(new ContentPage());
            // The menu starts open so the test can see the push close it.
            var shell = new FlyoutPage { Flyout = new ContentPage { Title = "Menu" }, Detail = detail, IsPresented = true };
            new Application { MainPage = shell };
            var service = new NavigationService(shell);
            var page = new ContentPage();

            Run(async () => await service.PushForResultAsync(this, page, "Search"));
            Assert.False(shell.IsPresented);
            Assert.Same(page, detail.CurrentPage);

            // The second argument replaces the message given at the push ("Search").
            Run(async () => await page.Navigation.PopWithResultAsync("found", "SearchForItemToClone"));
            Assert.Equal(new[] { ("SearchForItemToClone", (object)"found") }, _results);
            // After the pop only one page remains on the stack.
            Assert.Single(service.NavigationStack);
        }
    }
}
