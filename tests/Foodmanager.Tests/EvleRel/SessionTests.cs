using System.Linq;
using EvleRel.Connect;
using EvleRel.ViewModels;
using Foodmanager.Tests.Support;
using IxtaTia.Api;
using SolviRo.Account;
using Xunit;

namespace Foodmanager.Tests.EvleRel
{
    public class SessionTests : EvleRelTest
    {
        public SessionTests(ServerFixture server) : base(server)
        {
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void A401RefreshesTheTokensAndOnlyAFinal401RoutesToLogin(bool refreshable)
        {
            SignIn();
            Run(async () =>
            {
                await Storage.SetAccessToken("expired");
                if (!refreshable)
                    await Storage.SetRefreshToken("revoked");
            });
            var viewModel = new BaseViewModel();
            UserDetailsModel details = null;

            Run(async () => await viewModel.HandlePossibleExceptionAsync(async () =>
                details = await viewModel.GetApi<UserDetailsApi>().UserDetailsGetAsync()));

            Assert.Equal(refreshable, details != null);
            Assert.Equal(refreshable ? new string[0] : new[] { "/Login" }, Platform.Routes.Select(r => r.Path));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void LoggingOutAsksFirstThenForgetsTheSessionAndRoutesToLogin(bool confirmed)
        {
            SignIn();
            SidebarMenuViewModel menu = null;
            Run(() => menu = new SidebarMenuViewModel(null));

            RunToDialog(menu.DoLogout);
            Assert.Equal(Text("LogoutAlertDialogMsg"), Dialog.Message);
            Run(() => Dialog.Answer(confirmed ? 0 : 1));

            Assert.Equal(!confirmed, Storage.HasCredentials);
            Assert.Equal(confirmed ? new[] { "/Login" } : new string[0], Platform.Routes.Select(r => r.Path));
        }
    }
}
