using System;
using System.Linq;
using Foodmanager.Server;
using Foodmanager.Tests.Support;
using SolviRo.Account;
using SolviRo.Foodmanager;
using Xunit;

namespace Foodmanager.Tests.Phone
{
    public class FridgeTests : PhoneTest
    {
        /// <summary>
        /// Shown in Settings when the user has no own or accepted fridge.
        /// </summary>
        private const string NoFridges = "label: You have no fridges yet.";

        public FridgeTests(ServerFixture server) : base(server)
        {
        }


        /// <summary>
        /// Looked up anew on each use, so values the server saved meanwhile are seen.
        /// </summary>
        private User Me => Store.FindUser(UserName);

        [Fact]
        public void SettingsLoadAndSaveTheDayBoundsAndPushesListTheFridgesWithTheirFoodAndHelp()
        {
            SignIn();
            OpenSettings();
            Phone.Tap("button: Need help?");
            Assert.StartsWith("  1 page: Help", Phone.Screen);
            Assert.True(Phone.Shows("name=addfridge&os=android&lang=en"), Phone.Screen);
            Phone.Do("back");

            var tray = AddTray(Me, "Cellar");
            Store.Items.Add(new FoodItemModel { Id = Guid.NewGuid(), UserId = Me.Id, FridgeTrayId = tray.Id, FoodItemDetails = "Soup" });
            // Leaving and reopening Settings reloads the fridges, so the item added on the server
            // is counted.
            Phone.Do("back");
            OpenSettings();
            Assert.Equal(new[] { "label: Cellar", "label: 1", "label: items stored" }, Rows("label: Cellar", 3));
            // The day entry is two lines below its label; "type" addresses a line by its number.
            Phone.Do($"type {Phone.Find("label: Due") + 2} 5");
            Phone.Do($"type {Phone.Find("label: Overdue") + 2} 2");
            // The switch shows on, so this tap turns push messages off.
            Phone.Tap("switch: Push notifications on");
            Phone.Tap("toolbar: Save");

            Assert.Equal((5, 2, false), (Me.Settings.DueDays, Me.Settings.OverdueDays, Me.Settings.PushMessagesEnabled));
            Phone.Do("back");
            // The link opens Settings anew from the server, proving the saved values and not
            // leftovers on the page.
            Phone.Do("link https://fm.foodapp.example/Settings");
            Assert.Equal("entry: \"5\" (-)", Rows("label: Due", 3)[2]);
            Assert.Equal("entry: \"2\" (-)", Rows("label: Overdue", 3)[2]);
            Assert.True(Phone.Shows("switch: Push notifications off"), Phone.Screen);
        }

        [Fact]
        public void DaysOutOfRangeShowTheValidationMessageAndAreNotSaved()
        {
            SignIn();
            OpenSettings();
            // 91 is beyond the allowed range of overdue days.
            Phone.Do($"type {Phone.Find("label: Overdue") + 2} 91");
            Phone.Tap("toolbar: Save");

            Assert.True(Phone.Shows("dialog: Invalid input: Overdue days is outside the allowed range."), Phone.Screen);
            // Nothing was saved; 3 and 1 are the days a new user starts with.
            Assert.Equal((3, 1), (Me.Settings.DueDays, Me.Settings.OverdueDays));
        }

        [Fact]
        public void AFridgeIsAddedEditedShownInTheListFilterAndRemoved()
        {
            SignIn();
            OpenSettings();
            Phone.Tap("button: Add fridge");
            Phone.Type("(Name)", "Kitchen");
            Phone.Type("(Description)", "Main");
            Phone.Tap("toolbar: Save");
            // Saving a new fridge moves on to its first compartment, which gets this name.
            Phone.Type("(Name)", "Top");
            Phone.Tap("toolbar: Save");
            Phone.Do("back");
            Assert.Equal(new[] { "label: Kitchen", "label: 0", "label: items stored", "label: Main" }, Rows("label: Kitchen", 4));

            Phone.Tap("label: Kitchen");
            Phone.Type("(Name)", "Kitchen fridge");
            Phone.Type("(Description)", "Left of the oven");
            Phone.Tap("toolbar: Save");
            Assert.StartsWith("  1 page: Settings", Phone.Screen);
            Assert.True(Phone.Shows("label: Kitchen fridge") && Phone.Shows("label: Left of the oven"), Phone.Screen);
            var fridge = Store.Fridges.Single(f => f.UserId == Me.Id);
            Assert.Equal(("Kitchen fridge", "Left of the oven"), (fridge.FridgeName, fridge.FridgeDescription));

            Phone.Do("back");
            Phone.Tap(@"\uf0b0");
            Assert.True(Phone.Shows("label: Kitchen fridge"), Phone.Screen);
            Phone.Do("back");
            OpenSettings();
            Phone.Tap("action: Delete");
            Assert.True(Phone.Shows(NoFridges), Phone.Screen);
            Assert.DoesNotContain(Store.Fridges, f => f.UserId == Me.Id);
        }

        [Fact]
        public void AFridgeWithABlankNameShowsTheValidationMessageAndIsNotAdded()
        {
            SignIn();
            OpenSettings();
            Phone.Tap("button: Add fridge");
            Phone.Type("(Name)", "  ");
            Phone.Tap("toolbar: Save");

            Assert.True(Phone.Shows("dialog: Invalid input: Fridge name is required."), Phone.Screen);
            Phone.Do("ok");
            Phone.Type("(Name)", "Kitchen");
            // Offline, the fridge cannot be saved before adding a compartment. The page stays and
            // the server gets no fridge.
            Offline(() => Phone.Tap("button: Add compartment"));
            Assert.True(Phone.Shows("dialog: Something went wrong. Please try again."), Phone.Screen);
            Phone.Do("ok");
            Assert.StartsWith("  1 page: Add fridge", Phone.Screen);
            Assert.DoesNotContain(Store.Fridges, f => f.UserId == Me.Id);
        }

        [Fact]
        public void ANewFridgeAsksForItsFirstTrayWhichIsEditedOfferedForFoodAndRemoved()
        {
            SignIn();
            OpenSettings();
            Phone.Tap("button: Add fridge");
            Phone.Type("(Name)", "Kitchen");
            Phone.Tap("toolbar: Save");
            Assert.StartsWith("  1 page: Add compartment", Phone.Screen);
            Phone.Type("(Name)", "Top");
            // Tapping the second star gives 2 stars and shows that level's temperature.
            Phone.Do($"tap {Phone.Find("ic_ac_unit") + 1}");
            Assert.True(Phone.Shows("label:  <= -12 °C") && Phone.Shows("label: / 10 °F"), Phone.Screen);
            Phone.Tap("toolbar: Save");

            Assert.Equal(new[] { "label: Top", "label: 0", "label: items stored" }, Rows("label: Top", 3));
            Assert.Equal(2, Blue());
            Assert.True(Phone.Shows("label: Tmax: -12°C") && Phone.Shows("label: / 10°F"), Phone.Screen);
            Phone.Tap("label: Top");
            Phone.Type("(Name)", "Freezer");
            // Tapping the fourth star raises the tray to 4 stars.
            Phone.Do($"tap {Phone.Find("ic_ac_unit") + 3}");
            Phone.Tap("toolbar: Save");
            Assert.Equal(4, Blue());
            Assert.True(Phone.Shows("label: Freezer") && Phone.Shows("label: Tmax: -24°C"), Phone.Screen);
            var tray = Store.Trays.Single(t => t.UserId == Me.Id);
            Assert.Equal(("Freezer", 4), (tray.TrayName, tray.Stars));

            Phone.Do("back");
            Phone.Do("back");
            Phone.Tap("toolbar: Add food");
            // The tray picker on the add page offers the new fridge with its 4-star tray.
            Phone.Tap("button: -");
            Assert.True(Phone.Shows("label: Kitchen") && Phone.Shows("label: Freezer"), Phone.Screen);
            Assert.Equal(4, Blue());
            Phone.Do("back");
            Phone.Do("back");
            OpenSettings();
            Phone.Tap("label: Kitchen");
            // Deleting on the fridge page removes its compartment from the server.
            Phone.Tap("action: Delete");
            Assert.True(Phone.Shows("label: This fridge has no compartments yet."), Phone.Screen);
            Assert.DoesNotContain(Store.Trays, t => t.UserId == Me.Id);
        }

        [Fact]
        public void TheOwnerSharesAFridgeByLinkSeesTheMembersAndChangesARole()
        {
            SignIn();
            Me.Details = new UserDetailsModel { UserId = Me.Id, Firstname = "Olga", Lastname = "Owner", City = "Bonn", Zipcode = "53111", Country = "DE" };
            var fridge = AddTray(Me, "Kitchen").FridgeId;
            OpenSettings();
            Phone.Tap("action: Share");
            Assert.StartsWith("  1 page: Access rights", Phone.Screen);
            Phone.Tap("label: Can use");
            // Only one share may exist for the fridge, and the shared text carries its token.
            Phone.Tap("toolbar: ic_share_white");

            var share = Store.FridgeShares.Single(s => s.FridgeId == fridge);
            Assert.Equal(new[] { "Kitchen: https://fm.foodapp.example/Fridge/ConfirmShare?shareToken=" + share.ShareToken }, Phone.Shared);
            var guest = Store.AddUser("guest-" + UserName, ServerFixture.Password);
            // The guest is set as receiver on the server, as if the link had been accepted.
            share.ReceivingUserId = guest.Id;
            Phone.Do("back");
            Phone.Tap("label: Kitchen");
            Phone.Tap("image: ic_chevron_right_black");
            Assert.Equal(new[] { "label: " + guest.UserName, "label: Can use" }, Rows("label: " + guest.UserName, 2));

            Phone.Tap("label: " + guest.UserName);
            Phone.Tap("label: View only");
            Phone.Tap("toolbar: Save");
            Assert.True(Phone.Shows("label: View only"), Phone.Screen);
            // The changed role is stored on the share itself.
            Assert.Equal(Store.View, share.ControlLevel);
        }

        [Fact]
        public void ANonOwnerWhoTriesToShareAFridgeIsNotPermitted()
        {
            SignIn();
            var owner = Store.AddUser("owner-" + UserName, ServerFixture.Password);
            // The user may manage the fridge but is not its owner, so Share is refused.
            Share(AddTray(owner, "Kitchen").FridgeId, owner, Store.Manage, Me);
            OpenSettings();
            Phone.Tap("action: Share");

            Assert.True(Phone.Shows("dialog: Share: Only the owner can share this."), Phone.Screen);
            // The refused attempt adds no share.
            Assert.Single(Store.FridgeShares, s => s.SharingUserId == owner.Id);
        }

        [Fact]
        public void AnotherUserAcceptsAFridgeShareFromItsLinkAndGetsTheRightsOfItsRole()
        {
            var share = SharedKitchen();
            SignIn();
            Phone.Do("link https://fm.foodapp.example/Fridge/ConfirmShare?shareToken=" + share.ShareToken);
            // The confirm page names the owner, the fridge and the offered role.
            Assert.True(Phone.Shows("label: Olga Owner shares the fridge \"Kitchen\" with you: View only. Do you accept?"), Phone.Screen);
            Phone.Tap("button: Yes");

            Assert.Equal(Me.Id, share.ReceivingUserId);
            OpenSettings();
            Assert.True(Phone.Shows("label: Kitchen") && Phone.Shows("image: eye.png"), Phone.Screen);
            Phone.Do("back");
            Phone.Tap("toolbar: Add food");
            // A fridge shared view only does not count as a fridge to add food to.
            Assert.True(Phone.Shows("dialog: Please add a fridge with at least one compartment"), Phone.Screen);

            // The owner lets the user manage the fridge while the list still shows the old role.
            Phone.Do("ok");
            OpenSettings();
            // The role is raised on the server after the fridge list loaded. The fridge page must
            // use the new role and let the user save.
            share.ControlLevel = Store.Manage;
            Phone.Tap("label: Kitchen");
            // Save is enabled only when the current role allows managing the fridge.
            Assert.False(Phone.Lines.Single(l => l.Text == "toolbar: Save").Disabled, Phone.Screen);
        }

        [Fact]
        public void DecliningAFridgeShareLeavesTheUserWithoutTheFridge()
        {
            var share = SharedKitchen();
            SignIn();
            Phone.Do("link https://fm.foodapp.example/Fridge/ConfirmShare?shareToken=" + share.ShareToken);
            Phone.Tap("button: No");

            // Declining leaves the share without a receiver, so its link stays unconfirmed.
            Assert.Null(share.ReceivingUserId);
            OpenSettings();
            Assert.True(Phone.Shows(NoFridges), Phone.Screen);
        }

        private void OpenSettings()
        {
            Phone.Do("menu");
            Phone.Tap("button: Settings");
        }

        /// <summary>The texts of count lines from the first line that shows text on.</summary>
        private string[] Rows(string text, int count) =>
            Phone.Lines.Where(l => l.Number >= Phone.Find(text)).Take(count).Select(l => l.Text).ToArray();

        /// <summary>The cooling stars shown active.</summary>
        private int Blue() => Phone.Lines.Count(l => l.Text == "image: ic_ac_unit_blue");

        private FridgeTrayModel AddTray(User owner, string fridgeName)
        {
            var fridge = new FridgeModel { Id = Guid.NewGuid(), UserId = owner.Id, FridgeName = fridgeName };
            // Trays made here take the first tray type whatever their stars.
            var tray = new FridgeTrayModel { Id = Guid.NewGuid(), FridgeId = fridge.Id, UserId = owner.Id, TrayName = "Top", FridgeTrayTypeId = Store.TrayTypes[0].Id };
            Store.Fridges.Add(fridge);
            Store.Trays.Add(tray);
            return tray;
        }

        private FridgeShareModel Share(Guid fridgeId, User owner, int level, User receiver = null)
        {
            var share = new FridgeShareModel
            {
                Id = Guid.NewGuid(), FridgeId = fridgeId, SharingUserId = owner.Id, ReceivingUserId = receiver?.Id,
                ControlLevel = level, ShareToken = Guid.NewGuid().ToString("N")
            };
            Store.FridgeShares.Add(share);
            return share;
        }

        /// <summary>Olga Owner's fridge with a tray, shared view only by a link not yet confirmed.</summary>
        private FridgeShareModel SharedKitchen()
        {
            var owner = Store.AddUser("owner-" + UserName, ServerFixture.Password);
            owner.Details = new UserDetailsModel { UserId = owner.Id, Firstname = "Olga", Lastname = "Owner" };
            // No receiver, so the share waits for a user to confirm its link.
            return Share(AddTray(owner, "Kitchen").FridgeId, owner, Store.View);
        }
    }
}
