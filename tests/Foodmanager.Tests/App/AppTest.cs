using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Acr.UserDialogs;
using EvleRel;
using EvleRel.Connect;
using EvleRel.Controls.Pages;
using EvleRel.Localization;
using EvleRel.Router;
using Foodmanager.Localization;
using Foodmanager.Tests.EvleRel;
using Foodmanager.Tests.Support;
using IxtaTia.Api;
using Ralmero.Forms.Navigation;
using SolviRo.Enums;
using SolviRo.Foodmanager;
using Xamarin.Forms;
using Foodmanager.Tests.Ralmero;
using Xunit;

namespace Foodmanager.Tests.App
{
    /// <summary>
    /// The app's shared code started as its Android start does (services, localization from AppResources, then
    /// App), signed in as a new user of the test server, with a fresh data folder.
    /// </summary>
    public abstract class AppTest : FormsTest, IClassFixture<ServerFixture>, IPushForResultListener, IDisposable
    {
        private static readonly FieldInfo RouterInstance = typeof(ApplicationRouter).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static);

        protected const string Soup = "2EBFA586-A1BD-489F-B479-73CDCB9C14DD";

        protected readonly ServerFixture Server;
        private readonly string _dataFolder = Directory.CreateTempSubdirectory().FullName;

        protected AppTest(ServerFixture server)
        {
            Server = server;
            Environment.SetEnvironmentVariable("FOODMANAGER_APP_DATA", _dataFolder);
            DependencyService.RegisterSingleton<ILocale>(new TestPlatform());
            DependencyService.RegisterSingleton<IRouteDispatcher>(new Router());
            DependencyService.RegisterSingleton<IMenuBuilder>(new Menu());
            DependencyService.Register<Router>();
            global::EvleRel.EvleRel.Init(GalnotoApplication.FoodManager, "FoodManagerAndroidClient", "YOUR_SHARED_SECRET",
                typeof(AppResources).Assembly, typeof(AppResources).FullName, null);
            RouterInstance.SetValue(null, null);
            var userName = Guid.NewGuid().ToString("N") + "@example.com";
            Server.RegisterAndGetToken(userName).GetAwaiter().GetResult();
            Run(async () => Assert.True(await AuthApi.Instance.Login(userName, ServerFixture.Password)));
            Run(() => App = new Foodmanager.App());
        }

        protected Foodmanager.App App { get; private set; }

        /// <summary>What the pages pushed for a result by the test (as listener) gave back.</summary>
        protected List<object> Results { get; } = new List<object>();

        void IPushForResultListener.OnNavigationResult(string message, object result) => Results.Add(result);

        /// <summary>The navigation of the food list, as the router uses it.</summary>
        protected INavigation Navigator => ((CustomMasterDetailPage)App.MainPage).Navigator;

        public void Dispose()
        {
            UserDialogs.Instance.HideLoading();
            foreach (var dialog in UserDialogs.Open)
                dialog.Answer(0);
            Directory.Delete(_dataFolder, true);
        }

        protected static OpenDialog Dialog => Assert.Single(UserDialogs.Open);

        protected static T Api<T>() where T : IxtaTia.Client.IApiAccessor => ApiFactory.Instance.GetApi<T>();

        /// <summary>
        /// Stores a food item of the given category in a new fridge of the user.
        /// </summary>
        protected static FoodItemModel AddFoodItem(string details, string categoryId, string code = "")
        {
            var fridge = Api<FridgeApi>().FridgeAddFridgeAsync(new FridgeModel { FridgeName = "Fridge " + details }).Result;
            var tray = Api<FridgeTrayApi>().FridgeTrayAddFridgeTrayAsync(new FridgeTrayModel { FridgeId = fridge.Id, TrayName = "Top", Stars = 2 }).Result;
            return Api<FoodItemApi>().FoodItemAddFoodItemAsync(new FoodItemModel
            {
                FoodItemDetails = details,
                FoodCategoryId = Guid.Parse(categoryId),
                FridgeTrayId = tray.Id,
                FoodItemCode = code,
                PackageDate = DateTime.Today
            }).Result;
        }
    }
}
