using System.Collections.Generic;
using System.Linq;
using EvleRel.Controls;
using EvleRel.ViewModels;
using EvleRel.ViewModels.License;
using EvleRel.Views.License;
using Foodmanager.Tests.Support;
using IxtaTia.Api;
using Ralmero.Forms.Navigation;
using Ralmero.Forms.Persistence;
using SolviRo.License;
using Xamarin.Forms;
using Xunit;

namespace Foodmanager.Tests.EvleRel
{
    public class LicenseTests : EvleRelTest, IPushForResultListener
    {
        private readonly List<(string Message, object Result)> _results = new List<(string, object)>();

        public LicenseTests(ServerFixture server) : base(server)
        {
        }

        public void OnNavigationResult(string message, object result) => _results.Add((message, result));

        [Fact]
        public void DeclinesAreCountedUntilLogoutIsOfferedAndAcceptingRecordsTheNewTerms()
        {
            var userName = SignIn();
            Store.LicenseVersion = "2.0";
            LicenseInformationModel license = null;
            Run(async () => license = await new BaseViewModel().GetApi<LicenseApi>().LicenseIsNewLicenseAvailableAsync("en"));
            var root = new NavigationPage(new ContentPage());
            Application.Current.MainPage = root;
            var declineLabels = new List<string>();

            for (var i = 0; i < 3; i++)
            {
                var declined = Show(root, license);
                declineLabels.Add(declined.DeclineButtonText);
                Run(() => (i == 0 ? declined.CancelCommand : declined.DeclineLicenseCommand).Execute(null));
            }

            Assert.Equal(new[] { Text("Later"), Text("Later"), Text("Logout") }, declineLabels);
            Assert.Equal("3", Settings.Get<string>(NewLicenseViewModel.LicenseDeclinedCounter));

            var page = new NewLicensePage(license);
            var viewModel = Show(root, license, page);
            Run(() => viewModel.ShowLicenseCommand.Execute(null));
            Assert.Equal(license.Url, ((UrlWebViewSource)page.FindByName<TransparentWebView>("webView").Source).Url);
            Run(() => viewModel.AcceptLicenseCommand.Execute(null));

            Assert.Equal("2.0", Store.Users.Single(u => u.UserName == userName).AcceptedLicenseVersion);
            Assert.Equal("0", Settings.Get<string>(NewLicenseViewModel.LicenseDeclinedCounter));
            Assert.Equal(new object[] { false, false, false, true }, _results.Select(r => r.Result));
            Assert.All(_results, r => Assert.Equal(NewLicenseViewModel.NewLicense, r.Message));
            Assert.Empty(root.Navigation.ModalStack);
        }

        private NewLicenseViewModel Show(NavigationPage root, LicenseInformationModel license, NewLicensePage page = null)
        {
            page = page ?? new NewLicensePage(license);
            Run(async () => await root.Navigation.PushModalForResultAsync(this, page, NewLicenseViewModel.NewLicense));
            // The headless platform does not raise Appearing; the phone's screen would.
            page.SendAppearing();
            return (NewLicenseViewModel)page.BindingContext;
        }
    }
}
