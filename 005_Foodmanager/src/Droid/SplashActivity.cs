using Android.App;
using Android.Content.PM;
using AndroidX.AppCompat.App;

namespace Foodmanager.Droid
{
    [Activity(Label = "Galnoto", Icon = "@mipmap/icon", Theme = "@style/SplashTheme", MainLauncher = true, NoHistory = true, ScreenOrientation = ScreenOrientation.SensorPortrait)]
    public class SplashActivity : AppCompatActivity
    {
        // Launches the startup task
        protected override void OnResume()
        {
            // The splash activity is marked NoHistory, so once MainActivity starts it is not kept
            // and back does not return to it.
            base.OnResume();
            StartActivity(typeof(MainActivity));
        }

        // Prevent the back button from canceling the startup process
        public override void OnBackPressed()
        { }

        /// <summary>
        /// A new intent for the running splash activity starts MainActivity again instead of being
        /// handled here.
        /// </summary>
        protected override void OnNewIntent(Android.Content.Intent intent)
        {
            StartActivity(typeof(MainActivity));
        }
    }
}
