/*
 * Hosts the Xamarin.Forms app as its Android activity, locked to portrait and launched single-task
 * so http and https view links for the declared host reuse the running instance. OnCreate sets the
 * window feature and tab and toolbar layouts, runs the base setup, then initializes Forms,
 * Essentials and the other libraries and registers services before loading App. Permission results
 * from Android are passed to two handlers in turn.
 */
using Android.App;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.OS;
using Android.Content;

using Plugin.CurrentActivity;

using Acr.UserDialogs;

using FFImageLoading.Forms.Platform;

using NControl.Controls.Droid;

using ZXing.Net.Mobile.Android;
using ZXing.Net.Mobile.Forms.Android;

using EvleRel.Droid.Helpers;
using SolviRo.Enums;
using EvleRel;
using Foodmanager.Localization;
using Xamarin.Forms;
using Foodmanager.Droid.Renderers;

namespace Foodmanager.Droid
{
    /// <summary>
    /// Handling orientation and screen size changes itself keeps Android from recreating the
    /// activity on rotation, and SingleTask sends a matching link that arrives while the app runs
    /// to the existing instance.
    /// </summary>
    [Activity(
        Label = "Food Manager",
        Theme = "@style/MainTheme",
        ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize,
        LaunchMode = LaunchMode.SingleTask,
        ScreenOrientation = ScreenOrientation.Portrait)]
    [IntentFilter(
        new[] { Intent.ActionView },
        Categories = new[] { Intent.CategoryBrowsable, Intent.CategoryDefault },
        DataSchemes = new[] { "https", "http" },
        DataHost = "fm.foodapp.example",
        AutoVerify = true
    )]
    public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            // Window features must be requested before any content is set, so this has to come
            // before base.OnCreate.
            Window.RequestFeature(WindowFeatures.ActionBar);
            // The tab and toolbar layouts are read during base.OnCreate, so they are assigned
            // before it.
            TabLayoutResource = Resource.Layout.CustomTabs;
            ToolbarResource = Resource.Layout.CustomToolbar;

            base.OnCreate(bundle);

            global::Xamarin.Forms.Forms.Init(this, bundle);
            global::Xamarin.Essentials.Platform.Init(this, bundle);
            Ralmero.Forms.Droid.Component.Init();
            DependencyService.Register<Router>();
            DependencyService.Register<Menu>();

            // Runs after Forms.Init and the Router and Menu registrations above, and receives the
            // AppResources assembly and full type name along with the client values.
            EvleRel.EvleRel.Init(
                    GalnotoApplication.FoodManager,
                    Constants.ANDROID_CLIENT_ID,
                    "YOUR_SHARED_SECRET",
                    typeof(AppResources).Assembly,
                    typeof(AppResources).FullName,
                    null,
                    false
            );

            CrossCurrentActivity.Current.Init(this, bundle);
            DependencyService.Register<KeyboardHelper>();
            // Dialogs get their host through a callback that returns this activity.
            UserDialogs.Instance = new CustomUserDialogsImpl(() => this);

            CachedImageRenderer.Init(false);
            NControls.Init();

            // The ZXing platform and the custom scanner renderer are set up before App loads, so
            // scanner views can render on the first page that uses them.
            ZXing.Net.Mobile.Forms.Android.Platform.Init();
            CustomZXingScannerViewRenderer.Init();

            // Comes last, after every library init and service registration, since pages built by
            // App may depend on them.
            LoadApplication(new App());

        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            // The same result goes first to Plugin.Permissions, whose pending permission requests
            // complete from this callback, and then to PermissionsHandler.
            Plugin.Permissions.PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            PermissionsHandler.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
    }
}
