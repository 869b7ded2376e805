/*
 * Launcher activity that shows the splash theme and immediately starts MainActivity; NoHistory
 * removes it from the back stack, so back navigation never returns here.
 */
using Android.App;
using Android.Content.PM;
using AndroidX.AppCompat.App;
using Android.OS;

namespace Foodmanager.Droid
{
    [Activity(Label = "Food Manager", Icon = "@mipmap/ic_launcher", RoundIcon = "@mipmap/ic_launcher_round", NoHistory = true, Theme = "@style/SplashTheme", MainLauncher = true, ScreenOrientation = ScreenOrientation.Portrait)]
    public partial class SplashActivity : AppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            StartActivity(typeof(MainActivity));
        }

        /// <summary>
        /// Empty override ignores back presses while the splash is visible.
        /// </summary>
        public override void OnBackPressed() { }
    }
}
