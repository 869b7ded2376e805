/*
 * Chooses the app's first page and sets up crash reporting and app-link handling. The constructor
 * loads the XAML, clears stored settings if reading the credentials throws a class-cast exception,
 * and registers a client-id helper. It then shows the master-detail main page if credentials are
 * stored, or otherwise the login page. On start, App Center analytics and crash reporting begin,
 * and a crash from the previous session is sent as a tracked error with its stack trace.
 */
using System;
using EvleRel.Connect;
using EvleRel.Controls.Pages;
using EvleRel.Router;
using EvleRel.Views.Login;
using Foodmanager.Localization;
using Foodmanager.Views;
using Foodmanager.Views.Foods;
using Microsoft.AppCenter;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Foodmanager
{
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();

            // This must run before the HasCredentials check below, or the exception it catches
            // would escape the constructor.
            MigrateOldStorage();

            // Registering the type lets other code get it through DependencyService.Get.
            DependencyService.Register<Utils.ClientIdHelper>();

            if (Storage.HasCredentials)
                ShowMainPage();
            else
                ShowLoginPage();
        }

        protected override async void OnStart()
        {
            base.OnStart();

            // Handle when your app starts
            AppCenter.Start("ios={APPCENTER_IOS_APP_SECRET};android={APPCENTER_ANDROID_APP_SECRET}",
                typeof(Microsoft.AppCenter.Analytics.Analytics), typeof(Microsoft.AppCenter.Crashes.Crashes));

            // Check if crashes as occureced
            bool hasCrashed = await Microsoft.AppCenter.Crashes.Crashes.HasCrashedInLastSessionAsync();

            // Send crashes stacktrack as message error
            if (hasCrashed)
            {
                var report = await Microsoft.AppCenter.Crashes.Crashes.GetLastSessionCrashReportAsync();
                // If there is no report or it has no stack trace, nothing is sent.
                if (report?.StackTrace != null)
                {
                    var properties = new System.Collections.Generic.Dictionary<string, string>
                    {
                        {"CrashId", report.Id},
                        {"StackTrace", report.StackTrace}
                    };

                    // The crash belongs to the last session, so it is sent again as a new error,
                    // with its id and stack trace attached as properties.
                    Microsoft.AppCenter.Crashes.Crashes.TrackError(new System.Exception("Exception from last crash"),
                        properties);
                }
            }
        }

        public void ShowLoginPage()
        {
            MainPage = new NavigationPage(new LoginPage())
            {
                BarBackgroundColor = Color.Black,
                BarTextColor = Color.White
            };
        }

        /// <summary>
        /// selectedCategory goes to ListPage and is null when no category is picked; the sidebar is
        /// built from a factory that receives the navigation.
        /// </summary>
        public void ShowMainPage(int? selectedCategory = null)
        {
            MainPage = new CustomMasterDetailPage(
                new ListPage(selectedCategory),
                navigation => new SidebarMenuPage(navigation)
            );
        }

        protected override async void OnAppLinkRequestReceived(Uri uri)
        {
            base.OnAppLinkRequestReceived(uri);
            // An app link is on the app's own host, so every path goes to the router (none to the browser).
            await ApplicationRouter.Instance.HandleUriAsync(uri.AbsolutePath, null, ApplicationRouter.Instance.ParseQueryParams(uri));
        }

        private void MigrateOldStorage()
        {
            try
            {
                // Reading the property only tests whether it throws; the value is discarded.
                var _ = Storage.HasCredentials;
            }
            catch (Java.Lang.ClassCastException)
            {
                // Only a ClassCastException leads here, and it removes these four stored login
                // values.
                Ralmero.Forms.Persistence.Settings.Remove("AccessToken");
                Ralmero.Forms.Persistence.Settings.Remove("RefreshToken");
                Ralmero.Forms.Persistence.Settings.Remove("Username");
                Ralmero.Forms.Persistence.Settings.Remove("ExpiresAt");
            }
        }
    }
}
