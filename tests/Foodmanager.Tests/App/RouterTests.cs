using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using EvleRel.Router;
using Foodmanager.Localization;
using Foodmanager.Tests.Support;
using Foodmanager.ViewModels.Foods;
using Foodmanager.Views.Foods;
using IxtaTia.Api;
using Newtonsoft.Json;
using SolviRo.Dto;
using Xamarin.Forms;
using Xunit;

namespace Foodmanager.Tests.App
{
    public class RouterTests : AppTest
    {
        public RouterTests(ServerFixture server) : base(server)
        {
        }

        [Fact]
        public void AnItemPathOpensTheDetailOfThatItemWithItsShareAndTakeOut()
        {
            var item = AddFoodItem("Soup", Soup);

            Run(async () => Assert.True(await ApplicationRouter.Instance.HandleUriAsync(new Uri("https://fm.foodapp.example/FoodItem/Item/" + item.Id))));
            var detail = Assert.IsType<DetailPage>(Navigator.NavigationStack.Last());
            Run(() => ((IPageController)detail).SendAppearing());

            Assert.Equal("Soup", ((DetailViewModel)detail.BindingContext).Title);
            Assert.All(detail.ToolbarItems, toolbarItem => Assert.True(toolbarItem.IsEnabled));
        }

        [Fact]
        public async Task AFoodShareLinkOpensTheDetailOfTheSharedItem()
        {
            var item = AddFoodItem("Soup", Soup);
            var link = JsonConvert.DeserializeObject<string>(await Api<FoodItemSharingApi>()
                .FoodItemSharingCreateShareAsync(new CreateFoodItemShareDto { FoodItemId = item.Id }));

            Run(async () => Assert.True(await ApplicationRouter.Instance.HandleUriAsync(new Uri(link))));

            var detail = Assert.IsType<DetailPage>(Navigator.NavigationStack.Last());
            Assert.Equal(item.Id, ((DetailViewModel)detail.BindingContext).FoodItem.Model.Id);
        }

        [Fact]
        public void AFridgeShareLinkOpensTheConfirmationAsAModalPage()
        {
            Run(async () => Assert.True(await ApplicationRouter.Instance.HandleUriAsync(new Uri("https://fm.foodapp.example/Fridge/ConfirmShare?shareToken=abc"))));

            var modal = Assert.IsType<NavigationPage>(Assert.Single(Navigator.ModalStack));
            Assert.IsType<Views.Share.ConfirmPage>(modal.RootPage);
        }

        [Theory]
        [InlineData("/", "1002", 1002)]
        [InlineData("/", "meat", null)]
        [InlineData("/", null, null)]
        [InlineData("/login", "1003", 1003)]
        public void OtherPathsOpenTheFoodListWithTheirCategory(string path, string categoryId, int? expected)
        {
            var arguments = categoryId == null ? null : new Dictionary<string, string> { ["categoryId"] = categoryId };

            Run(async () => Assert.True(await ApplicationRouter.Instance.HandleUriAsync(path, null, arguments)));

            Assert.Equal(expected, List.CategoryId);
        }

        [Theory]
        [InlineData("/FoodItem/Item/")]
        [InlineData("/Fridge/ConfirmShare")]
        public void APathThatCannotBeFollowedShowsTheErrorAndCountsAsHandled(string path)
        {
            var handled = false;

            Run(async () => handled = await ApplicationRouter.Instance.HandleUriAsync(path));

            Assert.True(handled);
            Assert.Equal(AppResources.SomethingWentWrongErrorMsg, Dialog.Message);
        }
    }
}
