/*
 * Picks the client id by runtime platform: Android gets the Android constant, and every other
 * platform falls back to the iOS constant.
 */
using EvleRel.Utils;
using Xamarin.Forms;

namespace Foodmanager.Utils
{
    public class ClientIdHelper : IClientIdHelper
    {
        public string GetClientId()
        {
            if (Device.RuntimePlatform == Device.Android)
            {
                return Constants.ANDROID_CLIENT_ID;
            }
            return Constants.IOS_CLIENT_ID;
        }
    }
}
