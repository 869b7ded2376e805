using System;
using System.IO;
using System.Reflection;
using Acr.UserDialogs;
using EvleRel;
using EvleRel.Connect;
using EvleRel.Localization;
using EvleRel.Router;
using EvleRel.Utils;
using Foodmanager.Server;
using Foodmanager.Tests.Support;
using Microsoft.Extensions.DependencyInjection;
using Ralmero.Forms;
using SolviRo.Enums;
using Xamarin.Forms;
using Foodmanager.Tests.Ralmero;
using Xunit;

namespace Foodmanager.Tests.EvleRel
{
    /// <summary>
    /// EvleRel set up as the app starts it, on the headless platform with a fresh data folder, against the test
    /// server; Run does its work on the main thread and pumps until the app is idle.
    /// </summary>
    public abstract class EvleRelTest : FormsTest, IClassFixture<ServerFixture>, IDisposable
    {
        private static readonly FieldInfo Router = typeof(ApplicationRouter).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static);

        protected readonly ServerFixture Server;
        protected readonly TestPlatform Platform = new TestPlatform();
        private readonly string _dataFolder = Directory.CreateTempSubdirectory().FullName;

        protected EvleRelTest(ServerFixture server)
        {
            Server = server;
            Environment.SetEnvironmentVariable("FOODMANAGER_APP_DATA", _dataFolder);
            DependencyService.RegisterSingleton<ILocale>(Platform);
            DependencyService.RegisterSingleton<IClientIdHelper>(Platform);
            DependencyService.RegisterSingleton<IMenuBuilder>(Platform);
            DependencyService.RegisterSingleton<IRouteDispatcher>(Platform);
            DependencyService.RegisterSingleton<IErrorReporter>(Platform);
            global::EvleRel.EvleRel.Init(GalnotoApplication.FoodManager, "FoodManagerAndroidClient", "YOUR_SHARED_SECRET",
                typeof(EvleRelTest).Assembly, "Foodmanager.Tests.EvleRel.Strings", "en-US");
            new Application();
            Reset();
        }

        public void Dispose()
        {
            Reset();
            Directory.Delete(_dataFolder, true);
        }

        private static void Reset()
        {
            // The router keeps the dispatcher it resolved first; a new one resolves the current test's.
            Router.SetValue(null, null);
            UserDialogs.Instance.HideLoading();
            foreach (var dialog in UserDialogs.Open)
                dialog.Answer(0);
        }

        /// <summary>
        /// Registers a new user on the server and signs the app in; returns the user name.
        /// </summary>
        protected string SignIn()
        {
            var userName = Guid.NewGuid().ToString("N") + "@example.com";
            Server.RegisterAndGetToken(userName).GetAwaiter().GetResult();
            Run(async () => Assert.True(await AuthApi.Instance.Login(userName, ServerFixture.Password)));
            return userName;
        }

        protected Store Store => Server.App.Services.GetRequiredService<Store>();
    }
}
