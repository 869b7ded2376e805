using Android.App;
using Android.Content.PM;
using AndroidX.AppCompat.App;

namespace Foodmanager.Droid
{
    public partial class SplashActivity : AppCompatActivity
    {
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
