using System;
using System.IO;
using System.Linq;
using Foodmanager.Server;
using Foodmanager.Tests.Support;
using Phone;
using SkiaSharp;
using SolviRo.Const;
using SolviRo.Enums;
using SolviRo.Foodmanager;
using Xunit;

namespace Foodmanager.Tests.Phone
{
    public class FoodTests : PhoneTest
    {
        public FoodTests(ServerFixture server) : base(server)
        {
        }


        [Fact]
        public void TheListShowsTheFoodAndFiltersItByCategorySearchSortAndFridge()
        {
            SignIn();
            Assert.True(Phone.Shows("label: No food items found."), Phone.Screen);
            Phone.Tap("toolbar: Add food");
            Assert.True(Phone.Shows("dialog: Please add a fridge with at least one compartment"), Phone.Screen);
            Phone.Do("ok");

            var kitchen = AddTray("Kitchen", "Top", 2);
            var goulash = AddItem(kitchen, "Goulash", FoodCategoryTypes.Meat, "4711");
            AddItem(AddTray("Cellar", "Freezer", 4), "Salmon", FoodCategoryTypes.Fish, eatInDays: 40);
            ShowList();
            // The row shows the code, "fridge / tray", weight and servings, and both dates in the
            // current culture's short date format.
            foreach (var text in new[] { "4711", "Kitchen / Top", "300 g / 2 servings", goulash.RememberDate.ToString("d"), goulash.EatingDate.ToString("d") })
                Assert.True(Phone.Shows("label: " + text), Phone.Screen);
            // Stew is not added yet, so it must not show.
            Assert.Equal(new[] { "Goulash", "Salmon" }, Listed("Goulash", "Salmon", "Stew"));

            Phone.Tap("image: category_fish_inactive");
            Assert.Equal(new[] { "Salmon" }, Listed("Goulash", "Salmon"));
            Phone.Tap("image: category_all_inactive");
            Phone.Type("(Search)", "gou");
            Assert.Equal(new[] { "Goulash" }, Listed("Goulash", "Salmon"));
            // The search is cleared so the sort and filter checks see both items again.
            Phone.Type("(Search)", "");

            Phone.Tap(@"\uf161");
            Phone.Tap("Contents");
            Phone.Tap("Descending");
            Phone.Tap("toolbar: Save");
            Assert.Equal(new[] { "Salmon", "Goulash" }, Listed("Goulash", "Salmon"));
            Phone.Tap(@"\uf0b0");
            Phone.Tap("label: Kitchen");
            Phone.Tap("toolbar: Save");
            Assert.Equal(new[] { "Goulash" }, Listed("Goulash", "Salmon"));

            // Back from the sort and filter pages leaves a list that still follows the server.
            Phone.Tap(@"\uf161");
            // Stew is added on the server while the list sits behind the sort page. It must show
            // after Back, placed ahead of Goulash by the saved descending sort, and Salmon stays
            // out by the Kitchen filter.
            AddItem(kitchen, "Stew", FoodCategoryTypes.Soup);
            Phone.Do("back");
            Assert.Equal(new[] { "Stew", "Goulash" }, Listed("Goulash", "Salmon", "Stew"));
            Phone.Tap(@"\uf0b0");
            // Taking the Kitchen items out on the server empties the filtered list. Salmon still
            // exists and comes back once the filter is reset further down.
            foreach (var item in Store.Items.Where(i => i.FridgeTrayId == kitchen.Id))
                item.TakenDate = DateTime.Now;
            Phone.Do("back");
            Assert.True(Phone.Shows("label: No food items found."), Phone.Screen);

            // Saved before the fridges could load, the filter shows all fridges again.
            Offline(() => Phone.Tap(@"\uf0b0"));
            Phone.Tap("toolbar: Save");
            Assert.Equal(new[] { "Salmon" }, Listed("Goulash", "Salmon", "Stew"));
        }

        [Fact]
        public void AFoodItemIsAddedWithCategoryTrayProposedDatesAmountNotesAndAFreshCode()
        {
            SignIn();
            var tray = AddTray("Kitchen", "Top", 3);
            ShowList();
            Phone.Tap("toolbar: Add food");
            Phone.Type("(Contents)", "Goulash");
            Phone.Tap("button: Other");
            Phone.Do("choose Meat");
            Phone.Tap("button: -");
            // The picker shows the stars of the 3-star tray as active. That count has to match the
            // stars passed to AddTray.
            Assert.Equal(3, Phone.Lines.Count(l => l.Text == "image: ic_ac_unit_blue"));
            Phone.Tap("label: Top");
            Phone.Tap("toolbar: Done");
            var packed = DateTime.Today.AddDays(-2);
            Phone.Type("date: ", packed.ToString("yyyy-MM-dd"));
            // The switch starts off, so this tap makes the item vacuum packed. The vacuum advice
            // below applies only because of it, and the item is stored with IsVacuum true.
            Phone.Tap("switch: off");
            // Meat keeps as long as the tray's cooling level advises for vacuum packed food.
            var days = Store.TrayTypes[3].StorageDaysAdviceVacuum;
            // The three dates are package, remember and eating date. Remember is advice minus a
            // fifth, by integer division: with 12 days advised it is packed + 10 and eating is
            // packed + 12.
            Assert.Equal(new[] { packed, packed.AddDays(days - days / 5), packed.AddDays(days) }.Select(d => $"date: {d:yyyy-MM-dd}"),
                Phone.Lines.Where(l => l.Text.StartsWith("date: ")).Select(l => l.Text));
            Phone.Type("(Weight)", "450");
            Phone.Type("(Servings)", "3");
            Phone.Type("(Notes)", "Spicy");
            Phone.Tap("image: none");
            var code = Code();
            Assert.Matches("^[0-9]{4}$", code);
            Phone.Tap("toolbar: Save");

            // Save returns to the list page.
            Assert.StartsWith("  1 page: Food Manager", Phone.Screen);
            Assert.True(Phone.Shows("label: Goulash") && Phone.Shows("label: 450 g / 3 servings") && Phone.Shows("label: " + code), Phone.Screen);
            var item = Store.Items.Single(i => i.FridgeTrayId == tray.Id);
            // Only the day of PackageDate is compared, as the date was picked without a time.
            Assert.Equal((FoodCategorySource.GetCategoryIdByType(FoodCategoryTypes.Meat), packed, true, 3.0, "Spicy", code),
                (item.FoodCategoryId, item.PackageDate.Date, item.IsVacuum, item.Servings, item.AdditionalDescription, item.FoodItemCode));
        }

        [Fact]
        public void SaveRefusesFoodWithoutATrayOrWithACodeInUse()
        {
            SignIn();
            var tray = AddTray("Kitchen", "Top", 2);
            AddItem(tray, "Goulash", FoodCategoryTypes.Meat, "4711");
            ShowList();
            Phone.Tap("toolbar: Add food");
            Phone.Type("(Contents)", "Stew");
            // Saving without a tray is refused before the code is checked.
            Phone.Tap("toolbar: Save");
            Assert.True(Phone.Shows("dialog: Invalid input: Compartment is required."), Phone.Screen);
            Phone.Do("ok");

            Phone.Tap("button: Other");
            Phone.Do("choose Meat");
            PickTray("Top");
            // Zip pairs each code box with one digit, so fewer than four boxes would type fewer
            // digits. The text "4711" is the code Goulash already uses.
            foreach (var (box, digit) in CodeBoxes().Zip("4711"))
                Phone.Do($"type {box.Number} {digit}");
            Phone.Tap("toolbar: Save");
            Assert.True(Phone.Shows("dialog: Invalid input: This food code is already in use."), Phone.Screen);
            // Still exactly one item on the tray, so the refused Save stored nothing.
            Assert.Single(Store.Items, i => i.FridgeTrayId == tray.Id);
        }

        [Fact]
        public void TheDetailShowsTheItemAndEditKeepsWhatWasTypedAcrossTheTrayPickerAndTheImagePage()
        {
            SignIn();
            var kitchen = AddTray("Kitchen", "Top", 2);
            var freezer = AddTray("Cellar", "Freezer", 4);
            var item = AddItem(kitchen, "Goulash", FoodCategoryTypes.Meat, "4711");
            item.AdditionalDescription = "Spicy";
            ShowList();
            Phone.Tap("label: Goulash");

            Assert.StartsWith("  1 page: Goulash", Phone.Screen);
            // The detail page joins fridge and tray with " - ", where the list row uses " / ".
            foreach (var text in new[] { "Meat", "4711", "Kitchen - Top", "300 g", "2 servings", item.PackageDate.ToString("d"),
                item.RememberDate.ToString("d"), item.EatingDate.ToString("d"), "No", "Spicy" })
                Assert.True(Phone.Shows("label: " + text), Phone.Screen);

            Phone.Tap("button: Edit food");
            Phone.Type("(Contents)", "Beef goulash");
            Phone.Type("(Servings)", "4");
            // The tray button shows the current tray's name, "Top", not the "-" of an empty
            // picker.
            PickTray("Freezer", "Top");
            Phone.Tap("button: Photo");
            Phone.Tap("label: Cancel");
            // The values typed before the tray picker and the cancelled photo page must still be
            // there, with the new tray on its button.
            Assert.True(Phone.Shows("entry: \"Beef goulash\"") && Phone.Shows("entry: \"4\" (Servings)") && Phone.Shows("button: Freezer"), Phone.Screen);
            Phone.Tap("toolbar: Save");

            Assert.StartsWith("  1 page: Beef goulash", Phone.Screen);
            Assert.True(Phone.Shows("label: Cellar - Freezer") && Phone.Shows("label: 4 servings"), Phone.Screen);
            var stored = Store.Items.Single(i => i.Id == item.Id);
            Assert.Equal(("Beef goulash", 4.0, freezer.Id), (stored.FoodItemDetails, stored.Servings, stored.FridgeTrayId));
        }

        [Fact]
        public void FoodIsTakenOutFromARowAndFromTheDetail()
        {
            SignIn();
            var tray = AddTray("Kitchen", "Top", 2);
            var goulash = AddItem(tray, "Goulash", FoodCategoryTypes.Meat);
            var salmon = AddItem(tray, "Salmon", FoodCategoryTypes.Fish, eatInDays: 40);
            ShowList();

            // The assertion below expects this tap to take out Goulash's row, the first one shown.
            Phone.Tap("action: Take out");
            Assert.True(Phone.Shows("dialog: Please confirm: Do you really want to take this item out?"), Phone.Screen);
            Phone.Do("ok");
            Assert.Equal(new[] { "Salmon" }, Listed("Goulash", "Salmon"));
            Phone.Tap("label: Salmon");
            Phone.Tap("toolbar: Take out");
            Phone.Do("ok");

            Assert.StartsWith("  1 page: Food Manager", Phone.Screen);
            Assert.True(Phone.Shows("label: No food items found."), Phone.Screen);
            // Taking out sets TakenDate; the items stay in the store.
            Assert.All(new[] { goulash, salmon }, i => Assert.NotNull(i.TakenDate));
        }

        [Fact]
        public void DueAndOverdueFoodShowsFromTheMenuAndFromItsLink()
        {
            SignIn();
            var tray = AddTray("Kitchen", "Top", 2);
            // Eating dates 5 days ago, tomorrow and in 60 days. Only the first two must land on
            // the Due page.
            AddItem(tray, "Old soup", FoodCategoryTypes.Soup, eatInDays: -5);
            AddItem(tray, "Milk", FoodCategoryTypes.Others, eatInDays: 1);
            AddItem(tray, "Salmon", FoodCategoryTypes.Fish, eatInDays: 60);
            ShowList();

            Phone.Do("menu");
            Phone.Tap("button: Due");
            Assert.StartsWith("  1 page: Due", Phone.Screen);
            Assert.Equal(new[] { "Old soup", "Milk" }, Listed("Old soup", "Milk", "Salmon"));

            Phone.Do("back");
            // The link must open the same Due page as the menu.
            Phone.Do("link https://fm.foodapp.example/FoodItem/Overdue");
            Assert.StartsWith("  1 page: Due", Phone.Screen);
            Assert.Equal(new[] { "Old soup", "Milk" }, Listed("Old soup", "Milk", "Salmon"));
        }

        [Fact]
        public void CloneFillsTheAddPageWithTheChosenFieldsOfAFoundItem()
        {
            SignIn();
            var tray = AddTray("Kitchen", "Top", 2);
            AddItem(tray, "Salmon", FoodCategoryTypes.Fish);
            var goulash = AddItem(tray, "Goulash", FoodCategoryTypes.Meat);
            goulash.AdditionalDescription = "Spicy";
            goulash.TakenDate = DateTime.Now;
            ShowList();
            Phone.Tap("toolbar: Add food");
            Phone.Tap("button: Copy");

            // Goulash is taken out, so the search hides it until the check below is turned on.
            Assert.Equal(new[] { "Salmon" }, Listed("Goulash", "Salmon"));
            Phone.Tap("check: off");
            Assert.Equal(new[] { "Salmon", "Goulash" }, Listed("Goulash", "Salmon"));
            Phone.Tap("label: Goulash");
            Phone.Tap("switch: Weight on");
            Phone.Tap("toolbar: Copy");

            Assert.StartsWith("  1 page: Add food", Phone.Screen);
            Assert.True(Phone.Shows("entry: \"Goulash\"") && Phone.Shows("button: Meat") && Phone.Shows("button: Top") && Phone.Shows("entry: \"Spicy\""), Phone.Screen);
            // Dates not copied are proposed for the copied tray, from today.
            var days = Store.TrayTypes[2].StorageDaysAdvice;
            Assert.Equal(new[] { DateTime.Today, DateTime.Today.AddDays(days - days / 5), DateTime.Today.AddDays(days) }.Select(d => $"date: {d:yyyy-MM-dd}"),
                Phone.Lines.Where(l => l.Text.StartsWith("date: ")).Select(l => l.Text));
        }

        [Fact]
        public void AnEanScanListsTheServersProductsAndThePickedOneFillsTheItem()
        {
            SignIn();
            AddTray("Kitchen", "Top", 2);
            ShowList();
            Phone.Tap("toolbar: Add food");
            Phone.Tap("button: Scan barcode");
            Phone.Do("ok");

            // A barcode the server knows nothing about shows an error and stays on the scanner
            // flow.
            Phone.Do("scan 4000000000006 EAN_13");
            Assert.True(Phone.Shows("dialog: Error: No products were found for this barcode."), Phone.Screen);
            Phone.Do("ok");
            Phone.Do("scan 4260123450014 EAN_13");
            // The server lists two products for this barcode; picking one must fill contents,
            // category, weight, servings and notes.
            Assert.True(Phone.Shows("list: 2 rows") && Phone.Shows("label: Haehnchenbrust"), Phone.Screen);
            Phone.Tap("label: Hähnchenbrustfilet");

            Assert.StartsWith("  1 page: Add food", Phone.Screen);
            foreach (var text in new[] { "entry: \"Hähnchenbrustfilet\"", "button: Poultry", "entry: \"400\" (Weight)", "entry: \"2\" (Servings)", "entry: \"Frisch, ohne Haut\"" })
                Assert.True(Phone.Shows(text), Phone.Screen);
        }

        [Fact]
        public void AFoodCodeScanOpensTheItemFiltersByAnOldCodesCategoryAndFillsTheAddPage()
        {
            SignIn();
            AddItem(AddTray("Kitchen", "Top", 2), "Soup", FoodCategoryTypes.Soup, "4711");
            ShowList();
            Phone.Tap("toolbar: Scan food code");
            Phone.Do("ok");
            // A scanned code that carries a FoodCode opens the matching item directly.
            Phone.Do("scan {\"CategoryId\":1005,\"FoodCode\":\"4711\"}");
            Assert.StartsWith("  1 page: Soup", Phone.Screen);
            Phone.Do("back");

            Phone.Tap("toolbar: Scan food code");
            Phone.Do("scan {\"CategoryId\":1005,\"FoodCode\":\"9999\"}");
            Assert.True(Phone.Shows("dialog: Not found: No food item with the code 9999 was found."), Phone.Screen);
            Phone.Do("ok");
            // A scan without FoodCode only filters the list by its category. With nothing but soup
            // stored, the list is empty.
            Phone.Do("scan {\"CategoryId\":1001}");
            // The hint on old codes shows once per app process.
            if (Phone.Dialogs.Count > 0)
                Phone.Do("ok");
            Assert.Contains(Phone.Lines, l => l.Text == "image: category_meat");
            Assert.True(Phone.Shows("label: No food items found."), Phone.Screen);

            Phone.Tap("toolbar: Add food");
            Phone.Tap("button: Scan food code");
            Phone.Do("scan {\"CategoryId\":1002,\"FoodCode\":\"5678\"}");
            // On the add page a scanned code fills the code boxes and the category.
            Assert.Equal("5678", Code());
            Assert.True(Phone.Shows("button: Fish"), Phone.Screen);
        }

        [Fact]
        public void APhotoIsUploadedAndShownWhileDiscardingOrAFailedUploadKeepsTheOldImage()
        {
            SignIn();
            var tray = AddTray("Kitchen", "Top", 2);
            ShowList();
            var photo = Photo("red.png", SKColors.Red);
            Phone.Tap("toolbar: Add food");
            Phone.Type("(Contents)", "Soup");
            PickTray("Top");
            Phone.Tap("button: Photo");
            Phone.Tap(@"\uf030");
            Phone.Do("ok");
            Phone.Do("photo " + photo);
            Phone.Tap("label: Save");
            Assert.True(Phone.Shows("image: loaded"), Phone.Screen);
            Phone.Tap("toolbar: Save");

            Assert.True(Phone.Shows("image: loaded"), Phone.Screen);
            var item = Store.Items.Single(i => i.FridgeTrayId == tray.Id);
            // The server must hold the exact bytes of the picked file.
            Assert.Equal(File.ReadAllBytes(photo), Store.Images[item.ImageId]);

            Phone.Tap("label: Soup");
            Phone.Tap("button: Photo");
            Phone.Tap(@"\uf03e");
            Phone.Do("ok");
            Phone.Do("photo " + Photo("blue.png", SKColors.Blue));
            // The discarded picture must not reach the server or replace the shown image.
            Phone.Tap("label: Discard");
            // The server refuses an empty picture.
            var empty = Path.Combine(Pictures, "empty.jpg");
            File.WriteAllBytes(empty, new byte[0]);
            Phone.Tap(@"\uf030");
            Phone.Do("photo " + empty);
            Phone.Tap("label: Save");

            Assert.StartsWith("  1 page: Soup", Phone.Screen);
            Assert.True(Phone.Shows("image: loaded"), Phone.Screen);
            // The failed upload keeps the item's image id and the shown image.
            Assert.Equal(item.ImageId, Store.Items.Single(i => i.Id == item.Id).ImageId);
        }

        [Fact]
        public void SharingAsksForTheProfileFirstAndItsLinkShowsTheItemToAnotherUser()
        {
            SignIn();
            var item = AddItem(AddTray("Kitchen", "Top", 2), "Goulash", FoodCategoryTypes.Meat);
            ShowList();
            Phone.Tap("label: Goulash");
            // Offline, sharing fails with a generic error before any profile prompt.
            Offline(() => Phone.Tap("toolbar: Share"));
            Assert.True(Phone.Shows("dialog: Something went wrong. Please try again."), Phone.Screen);
            Phone.Do("ok");
            Phone.Tap("toolbar: Share");
            // The user's profile is empty, so Share first asks for it and shares once it is saved.
            Assert.True(Phone.Shows("dialog: Complete your profile"), Phone.Screen);
            Phone.Do("ok");
            Phone.Type("(First name)", "Anna");
            Phone.Type("(Last name)", "Berg");
            Phone.Type("(Postcode)", "10115");
            Phone.Type("(City)", "Berlin");
            Phone.Tap("toolbar: Save");

            // Exactly one share; its link text is reused below as another user's link.
            var shared = Assert.Single(Phone.Shared);
            Assert.StartsWith("Goulash: " + PublicConstants.FoodItemShareConfirmUri, shared);
            Phone.Do("back");
            Phone.Do("menu");
            Phone.Tap("Log out");
            Phone.Do("ok");
            Register("other" + UserName);
            Phone.Do("link " + shared.Substring("Goulash: ".Length));

            Assert.StartsWith("  1 page: Goulash", Phone.Screen);
            // Opening the link records the other user as a viewer of the item.
            Assert.Contains((item.Id, Store.FindUser("other" + UserName).Id), Store.FoodViewers);
        }

        /// <summary>A fridge of the user with one tray, stored on the server.</summary>
        private FridgeTrayModel AddTray(string fridgeName, string trayName, int stars)
        {
            var user = Store.FindUser(UserName);
            var fridge = new FridgeModel { Id = Guid.NewGuid(), UserId = user.Id, FridgeName = fridgeName, Created = DateTime.Now };
            // The tray type is looked up by the star count, so stars must be a valid index into
            // Store.TrayTypes.
            var tray = new FridgeTrayModel { Id = Guid.NewGuid(), FridgeId = fridge.Id, UserId = user.Id, TrayName = trayName, Stars = stars, FridgeTrayTypeId = Store.TrayTypes[stars].Id };
            Store.Fridges.Add(fridge);
            Store.Trays.Add(tray);
            return tray;
        }

        /// <summary>Food of 300 g, 2 servings, packed today, stored on the server.</summary>
        private FoodItemModel AddItem(FridgeTrayModel tray, string details, FoodCategoryTypes category, string code = "", int eatInDays = 30)
        {
            // The default code is empty, so items made without one never clash with a typed code.
            var item = new FoodItemModel
            {
                Id = Guid.NewGuid(),
                UserId = tray.UserId,
                FridgeTrayId = tray.Id,
                FoodItemDetails = details,
                FoodCategoryId = FoodCategorySource.GetCategoryIdByType(category),
                FoodItemCode = code,
                WeightInGrams = 300,
                Servings = 2,
                PackageDate = DateTime.Today,
                RememberDate = DateTime.Today.AddDays(eatInDays - 2),
                EatingDate = DateTime.Today.AddDays(eatInDays),
                Created = DateTime.Now
            };
            Store.Items.Add(item);
            return item;
        }

        /// <summary>Shows the food list anew, as the menu's Overview does.</summary>
        private void ShowList()
        {
            Phone.Do("menu");
            Phone.Tap("button: Overview");
        }

        /// <summary>On the add or edit page, picks the tray in the tray picker.</summary>
        private void PickTray(string tray, string shown = "-")
        {
            Phone.Tap("button: " + shown);
            Phone.Tap("label: " + tray);
            Phone.Tap("toolbar: Done");
        }

        /// <summary>Those of the names that show as a label, in the order they show.</summary>
        private string[] Listed(params string[] names) =>
            names.Where(n => Phone.Shows("label: " + n)).OrderBy(n => Phone.Find("label: " + n)).ToArray();

        /// <summary>The four boxes of the food code on the add and edit page.</summary>
        private Line[] CodeBoxes() => Phone.Lines.Where(l => l.Text.StartsWith("entry: ") && l.Text.EndsWith(" ()")).Take(4).ToArray();

        /// <summary>
        /// The box value is the text between the first pair of quotes; an empty box adds nothing to
        /// the code.
        /// </summary>
        private string Code() => string.Concat(CodeBoxes().Select(l => l.Text.Split('"')[1]));

        /// <summary>
        /// CreateDirectory also returns an existing folder, so every access yields the same path.
        /// </summary>
        private string Pictures => Directory.CreateDirectory(Path.Combine(Phone.AppDataFolder, "Pictures")).FullName;

        /// <summary>A small picture of one colour, in the phone's pictures.</summary>
        private string Photo(string name, SKColor colour)
        {
            var path = Path.Combine(Pictures, name);
            // An 8 × 8 bitmap keeps the upload small; the file must match the server's copy byte
            // for byte.
            using var bitmap = new SKBitmap(8, 8);
            bitmap.Erase(colour);
            File.WriteAllBytes(path, bitmap.Encode(SKEncodedImageFormat.Png, 100).ToArray());
            return path;
        }
    }
}
