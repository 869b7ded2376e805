/*
 * Holds the app's fixed string settings for push notifications, identity server clients and Mobile
 * Center keys, grouped by region; the OneSignal app id is read by the sidebar page when it
 * registers the device for notifications.
 */
namespace Foodmanager
{
    public class Constants
    {
        #region OneSignal
        public const string API_URL = "https://api.service.example";

        /// <summary>
        /// SidebarMenuPage's constructor passes this to
        /// NotificationManager.RegisterForNotifications.
        /// </summary>
        public const string ONESIGNAL_APP_ID = "YOUR_ONESIGNAL_APP_ID";
        #endregion

        #region IdentityServer
        /* Used IdentityServer clients of IdentityServer4  */
        public const string ANDROID_CLIENT_ID = "FoodManagerAndroidClient";
        public const string ANDROID_CLIENT_SECRET = "YOUR_ANDROID_CLIENT_SECRET";
        public const string IOS_CLIENT_ID = "FoodManagerIosClient";
        public const string IOS_CLIENT_SECRET = "YOUR_IOS_CLIENT_SECRET";
        #endregion

        #region MobileCenter
        /* Microsoft Mobile Center API keys */
        public const string MOBILE_CENTER_ANDROID_KEY = "YOUR_APPCENTER_ANDROID_KEY";
        public const string MOBILE_CENTER_IOS_KEY = "YOUR_APPCENTER_IOS_KEY";
        #endregion
    }
}
