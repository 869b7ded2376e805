using System;
using System.Net;
using Acr.UserDialogs;
using EvleRel.Connect;
using EvleRel.Views.ForgotPassword;
using EvleRel.Views.Login;
using Foodmanager.Tests.Support;
using Xamarin.Forms;
using Xunit;

namespace Foodmanager.Tests.EvleRel
{
    public class AccountTests : EvleRelTest
    {
        public AccountTests(ServerFixture server) : base(server)
        {
        }

        [Theory]
        [InlineData(true, ServerFixture.Password, null)]
        [InlineData(true, "Wrong#1234", "ValidationErrorMessage")]
        [InlineData(true, "", "PasswordEmptyErrorMessage")]
        [InlineData(false, ServerFixture.Password, "EmailEmptyErrorMessage")]
        public void SigningInStoresTheSessionAndRoutesHomeOrTellsWhatIsWrong(bool withUser, string password, string alert)
        {
            var userName = Guid.NewGuid().ToString("N") + "@example.com";
            Server.RegisterAndGetToken(userName).GetAwaiter().GetResult();
            var page = new LoginPage();
            Application.Current.MainPage = new NavigationPage(page);
            page.FindByName<Entry>("usernameEntry").Text = withUser ? userName : "";
            page.FindByName<Entry>("passwordEntry").Text = password;

            Run(() => page.OnLoginButtonClicked(null, EventArgs.Empty));

            Assert.Equal(alert == null, Storage.HasCredentials);
            if (alert == null)
            {
                Assert.Equal("/", Assert.Single(Platform.Routes).Path);
                Assert.Equal(userName, Storage.Username);
                Assert.Empty(UserDialogs.Open);
            }
            else
            {
                Assert.Empty(Platform.Routes);
                Assert.Equal(Text(alert), Dialog.Message);
            }
        }

        [Fact]
        public void RegisteringCreatesTheAccountOnceAndThenReportsAConflict()
        {
            var userName = Guid.NewGuid().ToString("N") + "@example.com";

            Run(async () =>
            {
                Assert.Equal(HttpStatusCode.Created, await AuthApi.Instance.Register(userName, ServerFixture.Password));
                Assert.Equal(HttpStatusCode.Conflict, await AuthApi.Instance.Register(userName, ServerFixture.Password));
                Assert.True(await AuthApi.Instance.Login(userName, ServerFixture.Password));
            });
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void AForgottenPasswordMailsAKnownUserAndShowsTheSentPage(bool known)
        {
            var userName = Guid.NewGuid().ToString("N") + "@example.com";
            if (known)
                Server.RegisterAndGetToken(userName).GetAwaiter().GetResult();
            var page = new ForgotPasswordPage();
            var root = new NavigationPage(page);
            Application.Current.MainPage = root;
            page.FindByName<Entry>("usernameEntry").Text = userName;

            Run(() => page.OnPasswordRequestButtonClicked(null, EventArgs.Empty));

            Assert.Equal(known, Store.SentMails.Contains((userName, "PasswordReset")));
            if (known)
            {
                Assert.IsType<ForgotPasswordResponsePage>(root.CurrentPage);
                Assert.Empty(UserDialogs.Open);
            }
            else
            {
                Assert.Same(page, root.CurrentPage);
                Assert.Equal(Text("ValidationErrorMessage"), Dialog.Message);
            }
        }

        [Fact]
        public void TheConfirmationMailGoesToTheSignedInUser()
        {
            var userName = SignIn();

            Run(async () => Assert.True(await AuthApi.Instance.TriggerMailConfirmation(Storage.Username)));

            Assert.Contains((userName, "Confirmation"), Store.SentMails);
        }
    }
}
