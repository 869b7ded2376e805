using System;
using System.IO;
using System.Linq;
using Com.OneSignal;
using EvleRel.Connect;
using Foodmanager.Server;
using Foodmanager.Tests.Support;
using SolviRo.Account;
using SolviRo.Foodmanager;
using Xamarin.Forms;
using Xunit;

namespace Foodmanager.Tests.Phone
{
    public class AccountTests : PhoneTest
    {
        /// <summary>
        /// Phone command prefix that opens an app link; each test appends the path.
        /// </summary>
        private const string Link = "link https://fm.foodapp.example";

        public AccountTests(ServerFixture server) : base(server)
        {
        }


        /// <summary>
        /// Null until an account with this test's user name exists in the server store.
        /// </summary>
        private User Account => Store.FindUser(UserName);

        /// <summary>
        /// A password rule is met when its label turns green, and the hint must match the label
        /// text exactly.
        /// </summary>
        private bool Passed(string hint) => ((Label)Phone.Lines.Single(l => l.Text == "label: " + hint).Element).BackgroundColor == Color.Green;

        [Fact]
        public void RegisteringFollowsThePasswordAsksForTheTermsAndOpensTheFoodList()
        {
            Phone.Launch();
            Phone.Tap("button: Register");
            Phone.Type("(E-mail address)", UserName);
            Phone.Type("(Password)", "secret1");
            // "secret1" meets only the lowercase and digit rules. At seven characters it fails "l
            // > 7".
            Assert.Equal(new[] { false, true, true, false, false, false }, new[] { "A-Z", "a-z", "0-9", "!@/?", "l > 7", "=" }.Select(Passed));
            // Clearing the field resets every rule to unmet.
            Phone.Type("(Password)", "");
            Assert.DoesNotContain(true, new[] { "A-Z", "a-z", "0-9", "!@/?", "l > 7", "=" }.Select(Passed));
            Phone.Type("(Password)", ServerFixture.Password);
            Phone.Type("(Repeat password)", ServerFixture.Password);
            // All six rules pass only after the repeat field is filled with the same password.
            Assert.True(new[] { "A-Z", "a-z", "0-9", "!@/?", "l > 7", "=" }.All(Passed));

            Phone.Tap("button: Register");
            // Registering without ticking the terms box shows an error and creates no account.
            Assert.True(Phone.Shows("dialog: Error: Please accept the terms of use."), Phone.Screen);
            Assert.Null(Account);
            Phone.Do("ok");
            Phone.Tap("IconView: ic_check_box_outline_blank_white");
            Assert.True(Phone.Shows("IconView: ic_check_box_white"), Phone.Screen);
            Phone.Tap("button: Register");

            Assert.StartsWith("  1 page: Food Manager (menu)", Phone.Screen);
            // Registration records the server's current license version as accepted.
            Assert.Equal(Store.LicenseVersion, Account.AcceptedLicenseVersion);
        }

        [Fact]
        public void AnAddressAlreadyRegisteredIsRefused()
        {
            Server.RegisterAndGetToken(UserName).Wait();

            // SignIn goes through the app's registration, so an address already created on the
            // server gets the exists dialog. Exactly one account remains.
            SignIn();

            Assert.True(Phone.Shows("dialog: An account with this e-mail address already exists."), Phone.Screen);
            Assert.Single(Store.Users, u => u.UserName == UserName);
        }

        [Fact]
        public void SigningInOpensTheFoodListAndARestartKeepsTheSession()
        {
            Server.RegisterAndGetToken(UserName).Wait();
            Phone.Launch();

            Phone.Type("(E-mail address)", UserName);
            Phone.Type("(Password)", ServerFixture.Password);
            Phone.Tap("button: Sign in");
            Assert.StartsWith("  1 page: Food Manager (menu)", Phone.Screen);

            // A restart reuses the stored session and opens straight on the food list.
            Assert.StartsWith("  1 page: Food Manager (menu)", Phone.Restart());
        }

        [Theory]
        [InlineData("", ServerFixture.Password, "Please enter a valid e-mail address.")]
        [InlineData(null, "", "Please enter your password.")]
        [InlineData(null, "Wrong#1234", "Please check your input.")]
        public void AnEmptyFieldOrAWrongPasswordIsRefused(string userName, string password, string message)
        {
            Server.RegisterAndGetToken(UserName).Wait();
            Phone.Launch();

            Phone.Type("(E-mail address)", userName ?? UserName);
            Phone.Type("(Password)", password);
            Phone.Tap("button: Sign in");

            Assert.Equal(message, Assert.Single(Phone.Dialogs).Message);
            Assert.StartsWith("  1 page: Sign in", Phone.Screen);
        }

        [Theory]
        [InlineData(true, "page: Food Manager")]
        [InlineData(false, "page: Sign in")]
        public void AnExpiredTokenIsRefreshedAndTheCallGoesOnElseTheUserSignsInAgain(bool refreshable, string page)
        {
            SignIn();
            // A bad access token forces a refresh on restart. Replacing the refresh token as well
            // sends the user back to sign in, and the food list never loads.
            Storage.SetAccessToken("expired").Wait();
            if (!refreshable)
                Storage.SetRefreshToken("revoked").Wait();

            Phone.Restart();

            Assert.StartsWith("  1 " + page, Phone.Screen);
            Assert.Equal(refreshable, Phone.Shows("No food items found."));
        }

        [Theory]
        [InlineData(true, "label: We have sent you an e-mail with a link to reset your password.")]
        [InlineData(false, "dialog: Please check your input.")]
        public void AForgottenPasswordIsMailedToAKnownAddress(bool known, string shown)
        {
            if (known)
                Server.RegisterAndGetToken(UserName).Wait();
            Phone.Launch();

            Phone.Tap("button: Forgot password?");
            Phone.Type("(E-mail address)", UserName);
            Phone.Tap("button: Reset password");

            Assert.True(Phone.Shows(shown), Phone.Screen);
            // A reset mail goes only to a known address. An unknown one gets the general input
            // error instead.
            Assert.Equal(known, Store.SentMails.Contains((UserName, "PasswordReset")));
        }

        [Fact]
        public void AnEmptyAddressIsNotSentForAForgottenPassword()
        {
            Phone.Launch();
            Phone.Tap("button: Forgot password?");

            Phone.Tap("button: Reset password");

            Assert.True(Phone.Shows("dialog: Invalid input: Please enter a valid e-mail address."), Phone.Screen);
        }

        [Fact]
        public void TheMenuShowsTheUserAndTheVersionAndOpensEachPage()
        {
            SignIn();
            // Details are set directly in the store. The menu builds the initials from the first
            // and last names.
            Account.Details = new UserDetailsModel { Id = Guid.NewGuid().ToString(), UserId = Account.Id, Firstname = "Anna", Lastname = "Berg" };
            Phone.Do("menu");

            Assert.True(Phone.Shows("InitialsView: AB") && Phone.Shows("label: " + UserName) && Phone.Shows("label: 1.0.0 (0)"), Phone.Screen);
            foreach (var (item, page, shows) in new[]
            {
                ("Overview", "Food Manager (menu)", "No food items found."), ("Due", "Due (back)", "No food items found."),
                ("My account", "My account (back)", "entry: \"Anna\" (First name)"), ("Settings", "Settings (back)", "section: Reminders"),
                ("Help", "Help (back)", "web: https://www.smartkitchen.example/Tutorials/Foodmanager?callsrc=app&os=android&lang=en"),
                ("Feedback", "Feedback (back)", "label: Satisfaction"),
                ("Imprint", "Imprint (back)", "web: https://api.smartkitchen.example/api/v1/License/GetFoodManagerImprint?lang=en")
            })
            {
                Phone.Tap("button: " + item);
                Assert.StartsWith("  1 page: " + page, Phone.Screen);
                Assert.True(Phone.Shows(shows), Phone.Screen);
                // Pages opened from the menu have a back button, and the overview is the root, so
                // only the menu needs reopening.
                if (page.EndsWith("(back)"))
                    Phone.Do("back");
                Phone.Do("menu");
            }
        }

        [Fact]
        public void TheProfileIsSavedAndItsPhotoUploadedShownAndDeleted()
        {
            SignIn();
            Phone.Do("menu");
            Phone.Tap("button: My account");
            Phone.Type("(First name)", "Anna");
            Phone.Type("(Last name)", "Berg");
            // The street field is typed by position, on the line right after the date field.
            Phone.Do($"type {Phone.Find("date:") + 1} Main Street 1");
            Phone.Type("(Postcode)", "10115");
            Phone.Type("(City)", "Berlin");
            Phone.Type("(Country)", "Germany");
            Phone.Tap("toolbar: Save");

            // The country typed as a name is stored as the code "de".
            Assert.Equal(("Anna", "Berg", "Main Street 1", "10115", "Berlin", "de"), (Account.Details.Firstname, Account.Details.Lastname,
                Account.Details.Address1, Account.Details.Zipcode, Account.Details.City, Account.Details.Country));
            Assert.True(Phone.Shows("InitialsView: AB"), Phone.Screen);

            var photo = Path.Combine(Phone.AppDataFolder, "me.jpg");
            File.WriteAllBytes(photo, new byte[] { 0xFF, 0xD8, 0xFF, 0xE0 });
            Phone.Tap("button: baseline_photo_camera_black");
            Phone.Do("choose Take photo");
            Phone.Do("photo " + photo);
            Phone.Tap("toolbar: Save");
            // The photo reaches the server only when the profile is saved.
            Assert.Equal(File.ReadAllBytes(photo), Account.Image);
            Phone.Do("back");
            Phone.Do("menu");
            Assert.True(Phone.Shows("image: loaded"), Phone.Screen);

            Phone.Tap("button: My account");
            Phone.Tap("button: ic_delete_white");
            Phone.Do("ok");
            Assert.Null(Account.Image);
            Assert.True(Phone.Shows("InitialsView: AB"), Phone.Screen);
        }

        [Fact]
        public void AProfileWithoutARequiredFieldIsNotSaved()
        {
            SignIn();
            Phone.Do("menu");
            Phone.Tap("button: My account");
            Phone.Type("(First name)", "Anna");

            Phone.Tap("toolbar: Save");

            Assert.True(Phone.Shows("dialog: Invalid input: Last name is required."), Phone.Screen);
            Assert.Null(Account.Details);
        }

        [Fact]
        public void FeedbackIsSentOnceRatedAndFinishReturnsToTheMainPage()
        {
            SignIn();
            Phone.Do("menu");
            Phone.Tap("button: Feedback");
            // Done stays disabled until a satisfaction level is tapped.
            Assert.True(Phone.Lines.Single(l => l.Text == "button: Done").Disabled);

            Phone.Tap("button: sat_level_4_inactive.png");
            Phone.Type("entry:", "Works well");
            Phone.Tap("button: Done");

            Assert.True(Phone.Shows("label: Thank you for your feedback!"), Phone.Screen);
            var sent = Assert.Single(Store.Feedback, f => f.GalnotoUserName == UserName);
            Assert.Equal((4, "Works well"), (sent.SatisfactionLevel, sent.FeedbackText));
            Phone.Tap("button: Finish");
            Assert.StartsWith("  1 page: Food Manager (menu)", Phone.Screen);
        }

        [Fact]
        public void NewTermsOpenOverTheFoodListUntilAccepted()
        {
            SignIn();
            // Raising the server's license version makes the next start offer the new terms.
            Store.LicenseVersion = "2.0";

            Phone.Restart();
            Assert.True(Phone.Shows("label: Our terms of use have changed."), Phone.Screen);
            Phone.Tap("button: View now");
            Assert.True(Phone.Shows("web: https://api.appmaker.example/api/v1/License/GetFoodManagerAppLicense?lang=en"), Phone.Screen);
            Phone.Tap("button: Accept terms of use");

            Assert.Equal("2.0", Account.AcceptedLicenseVersion);
            Assert.StartsWith("  1 page: Food Manager (menu)", Phone.Screen);
            Assert.False(Phone.Restart().Contains("Our terms of use have changed."), Phone.Screen);
        }

        [Fact]
        public void DecliningNewTermsThreeTimesLogsOut()
        {
            SignIn();
            Store.LicenseVersion = "2.1";

            // Two answers of Later over restarts keep the session. Log out on the third start
            // signs out, and the new version stays unaccepted.
            foreach (var decline in new[] { "Later", "Later", "Log out" })
            {
                Phone.Restart();
                Phone.Tap("button: " + decline);
            }

            Assert.StartsWith("  1 page: Sign in", Phone.Screen);
            Assert.NotEqual("2.1", Account.AcceptedLicenseVersion);
        }

        [Fact]
        public void TheHelpTermsAndImprintPagesOpenFromTheSignInAndRegisterPages()
        {
            Phone.Launch();
            foreach (var (page, link, address) in new[]
            {
                ("Sign in", "button: Need help?", "web: https://www.smartkitchen.example/Tutorials/Foodmanager?"),
                ("Register", "label: Need help?", "name=createaccount"),
                ("Register", "label: Terms of use", "web: https://api.appbackend.example/api/v1/License/GetFoodManagerAppLicense?lang=en"),
                ("Register", "label: Imprint", "web: https://api.smartkitchen.example/api/v1/License/GetFoodManagerImprint?lang=en")
            })
            {
                // The sign-in links come first. The loop switches to the register page once, and
                // back returns to that page after each link.
                if (!Phone.Shows("page: " + page))
                    Phone.Tap("button: Register");
                Phone.Tap(link);
                Assert.True(Phone.Shows(address), Phone.Screen);
                Phone.Do("back");
            }
        }

        [Fact]
        public void LoggingOutAsksFirstAndThenRemovesThePushToken()
        {
            SignIn();
            Phone.Do("menu");

            Phone.Tap("button: Log out");
            // Cancelling keeps the session, the push subscription and the server's token.
            Phone.Do("cancel");
            Assert.StartsWith("  1 page: Menu (menu open)", Phone.Screen);
            Assert.True(OneSignal.Current.Subscribed);
            Assert.Single(Store.PushTokens, t => t.UserId == Account.Id);

            Phone.Tap("button: Log out");
            Phone.Do("ok");
            Assert.StartsWith("  1 page: Sign in", Phone.Screen);
            Assert.False(OneSignal.Current.Subscribed);
            Assert.DoesNotContain(Store.PushTokens, t => t.UserId == Account.Id);
        }

        [Fact]
        public void ThePushTokenReachesTheServerAndANotificationOpensItsLink()
        {
            SignIn();

            var token = Assert.Single(Store.PushTokens, t => t.UserId == Account.Id);
            // The token stored on the phone is the one the server received.
            Assert.Equal(Storage.GetPushToken().Result, token.Token);

            // Links on the app's own host open in the app, and other links go to the browser. A
            // bare path also routes in the app.
            Phone.Do("notify https://fm.foodapp.example/Settings");
            Assert.StartsWith("  1 page: Settings (back)", Phone.Screen);
            Phone.Do("notify https://news.example.org/Help/storage");
            Assert.Equal("https://news.example.org/Help/storage", Phone.Browsed.Last());
            Phone.Do("notify Settings");
            Assert.StartsWith("  1 page: Settings (back)", Phone.Screen);
        }

        [Fact]
        public void TheConfirmationLinkSendsTheMailOrWaitsAndHelps()
        {
            SignIn();

            // OK sends the confirmation mail. Later sends none, so exactly one mail is left at the
            // end.
            Phone.Do(Link + "/Account/RequestConfirmationEmail");
            Phone.Tap("button: OK");
            Assert.True(Phone.Shows("label: We have sent you an e-mail."), Phone.Screen);
            Assert.Contains((UserName, "Confirmation"), Store.SentMails);
            Phone.Tap("button: OK");
            Assert.StartsWith("  1 page: Food Manager (menu)", Phone.Screen);

            Phone.Do(Link + "/Account/RequestConfirmationEmail");
            Phone.Tap("button: Later");
            Assert.True(Phone.Shows("label: You can confirm your e-mail address later."), Phone.Screen);
            Phone.Tap("button: Need help with your account?");
            Assert.Equal("https://www.foodapp.example/Account/AccountHelp", Phone.Browsed.Last());
            Assert.Single(Store.SentMails, m => m.To == UserName);
        }

        [Theory]
        [InlineData("/Login", "Sign in")]
        [InlineData("/Help", "Help (back)")]
        [InlineData("/Imprint", "Imprint (back)")]
        [InlineData("/Settings", "Settings (back)")]
        [InlineData("/FoodItem/Overdue", "Due (back)")]
        [InlineData("/Feedback", "Feedback (back)")]
        [InlineData("/Account/RequestConfirmationEmail", "Confirm your account")]
        [InlineData("/Fridge/ConfirmShare?shareToken=", "Share")]
        [InlineData("/FoodItem/GetShare?shareToken=", "Soup (back)", "button: Edit food")]
        [InlineData("/FoodItem/Item/", "Soup (back)", "button: Edit food")]
        [InlineData("/Other/Path", "Food Manager (menu)", "image: category_all")]
        [InlineData("/?categoryId=1005", "Food Manager (menu)", "image: category_soup")]
        public void EachAppLinkOpensItsPage(string path, string page, string shown = null)
        {
            SignIn();
            var owner = Store.AddUser(Guid.NewGuid().ToString("N") + "@example.com", ServerFixture.Password);
            // Fridge links need a fridge owned by another user so that its share can be confirmed.
            // All other links use the signed-in user's own fridge.
            var fridge = new FridgeModel { Id = Guid.NewGuid(), UserId = path.Contains("Fridge") ? owner.Id : Account.Id, FridgeName = "Home" };
            var tray = new FridgeTrayModel { Id = Guid.NewGuid(), FridgeId = fridge.Id, TrayName = "Top" };
            var item = new FoodItemModel { Id = Guid.NewGuid(), UserId = fridge.UserId, FridgeTrayId = tray.Id, FoodItemDetails = "Soup", FoodCategoryId = new Guid("2EBFA586-A1BD-489F-B479-73CDCB9C14DD") };
            Store.Fridges.Add(fridge);
            Store.Trays.Add(tray);
            Store.Items.Add(item);
            Store.FoodShares.Add(new FoodItemSharingModel { ShareToken = "f" + item.Id, SharingUserId = Account.Id, FoodItemId = item.Id });
            // Both shares use the token "f" plus the item id, so one suffix serves either share
            // link.
            Store.FridgeShares.Add(new FridgeShareModel { ShareToken = "f" + item.Id, SharingUserId = owner.Id, FridgeId = fridge.Id, ControlLevel = 1 });

            // Paths ending in "=" get the share token, and paths ending in "/" get the item id.
            // All others are sent as written.
            Phone.Do(Link + path + (path.EndsWith("=") ? "f" + item.Id : path.EndsWith("/") ? item.Id.ToString() : ""));

            Assert.StartsWith("  1 page: " + page, Phone.Screen);
            Assert.True(shown == null || Phone.Lines.Any(l => l.Text == shown && !l.Disabled), Phone.Screen);
            // A correct link opens its page with no dialog and no browser.
            Assert.Empty(Phone.Dialogs);
            Assert.Empty(Phone.Browsed);
        }

        [Theory]
        [InlineData("/FoodItem/Item/")]
        [InlineData("/FoodItem/GetShare?shareToken=unknown")]
        public void AFailingAppLinkShowsTheErrorAlert(string path)
        {
            SignIn();

            Phone.Do(Link + path);

            Assert.True(Phone.Shows("dialog: Something went wrong. Please try again."), Phone.Screen);
        }
    }
}
