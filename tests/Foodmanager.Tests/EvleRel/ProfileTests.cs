using System;
using System.IO;
using System.Linq;
using EvleRel.Connect;
using EvleRel.ViewModels;
using EvleRel.ViewModels.UserProfile;
using EvleRel.Views.UserProfile;
using Foodmanager.Tests.Support;
using IxtaTia.Api;
using SolviRo.Account;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

namespace Foodmanager.Tests.EvleRel
{
    public class ProfileTests : EvleRelTest
    {
        public ProfileTests(ServerFixture server) : base(server)
        {
        }

        [Fact]
        public void SavingUploadsThePendingPhotoCreatesTheProfileReloadsItAndUpdatesItLater()
        {
            var userName = SignIn();
            UserDetailsModel loaded = null;
            Run(async () => loaded = await new BaseViewModel().GetApi<UserDetailsApi>().UserDetailsGetAsync());
            var root = new NavigationPage(new ContentPage());
            Application.Current.MainPage = root;
            var page = new UserProfilePage(loaded, true);
            Run(async () => await root.PushAsync(page));
            var viewModel = (UserProfileViewModel)page.BindingContext;
            var photo = Path.Combine(FileSystem.AppDataDirectory, "photo.jpg");
            File.WriteAllBytes(photo, new byte[] { 0xFF, 0xD8, 0xFF, 0xE0 });
            Run(() =>
            {
                viewModel.UserDetailsContainer.ImagePath = photo;
                foreach (var (field, value) in new[] { ("FieldFirstname", "Ann"), ("FieldLastname", "Lee"), ("FieldZipcode", "10115"), ("FieldCity", "Berlin") })
                    Descendants(page).OfType<Entry>().Single(e => e.Placeholder == Text(field)).Text = value;
            });

            Run(() => viewModel.SaveCommand.Execute(null));

            var user = Store.Users.Single(u => u.UserName == userName);
            Assert.Equal(File.ReadAllBytes(photo), user.Image);
            Assert.Equal(("Ann", "Lee", "10115", "Berlin", "us"),
                (user.Details.Firstname, user.Details.Lastname, user.Details.Zipcode, user.Details.City, user.Details.Country));
            Assert.Equal(user.Id, Storage.UserId);
            Assert.Same(root.RootPage, root.CurrentPage);
            Assert.Equal(user.Details.Id, viewModel.UserDetailsContainer.Model.Id);

            viewModel.UserDetailsContainer.Model.City = "Hamburg";
            Run(() => viewModel.SaveCommand.Execute(null));

            Assert.Equal("Hamburg", user.Details.City);
            Assert.Empty(Platform.Errors);
        }

        [Fact]
        public void AFoodPhotoUploadAnswersTheIdTheServerKeepsItUnder()
        {
            SignIn();
            var photo = Path.Combine(FileSystem.AppDataDirectory, "food.jpg");
            File.WriteAllBytes(photo, new byte[] { 0xFF, 0xD8, 0xFF, 0xE1 });
            Guid? id = null;

            Run(async () => id = await new FoodImageApi().ProcessFoodImageUpload(photo));

            Assert.Equal(File.ReadAllBytes(photo), Store.Images[id.Value]);
        }
    }
}
