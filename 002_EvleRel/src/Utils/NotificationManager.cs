/*
 * Connects the app to OneSignal push notifications and routes opened notifications to in-app
 * links. Registering starts the SDK with the app id, shows notifications while the app is in
 * front, subscribes the device and passes the caller's callback to IdsAvailable. Unregistering
 * passes the callback to IdsAvailable, then unsubscribes.
 */
using System;
using Acr.UserDialogs;
using EvleRel.Router;
using Com.OneSignal;
using Com.OneSignal.Abstractions;
using Ralmero.Forms;
using Xamarin.Forms;

namespace EvleRel.Utils
{
    public static class NotificationManager
    {
        public static void RegisterForNotifications(string appId, IdsAvailableCallback registerNotificationCallback)
        {
            OneSignal.Current.StartInit(appId)
                .InFocusDisplaying(OSInFocusDisplayOption.Notification)
                .HandleNotificationOpened(HandleNotificationOpened)
                .EndInit();

            // Verbose logging only when EvleRel.Debug is set.
            if (EvleRel.Debug)
                OneSignal.Current.SetLogLevel(
                    LOG_LEVEL.VERBOSE,
                    LOG_LEVEL.ERROR
                );

            // Each registration turns the subscription back on, undoing any earlier unregister.
            OneSignal.Current.SetSubscription(true);

            OneSignal.Current.IdsAvailable(registerNotificationCallback);
        }

        public static void UnregisterForNotifications(IdsAvailableCallback registerNotificationCallback)
        {
            OneSignal.Current.IdsAvailable(registerNotificationCallback);
            OneSignal.Current.SetSubscription(false);
        }

        #region Events

        private static void HandleNotificationOpened(OSNotificationOpenedResult notificationOpenedResult)
        {
            try
            {
                var custom = notificationOpenedResult.notification.payload.additionalData;
                // Only payloads that carry a "link" entry navigate; if the data set is null, this
                // check throws into the catch below.
                if (!custom.ContainsKey("link")) return;

                var link = new Uri(custom["link"].ToString());
                // Routing touches the UI, so it is queued on the main thread; errors raised there
                // occur later, outside this try block.
                Device.BeginInvokeOnMainThread(() => { ApplicationRouter.Instance.HandleUri(link); });
            }
            catch (Exception e)
            {
                // Malformed links and missing payload data are reported, so the callback does not
                // crash.
                ErrorHandler.Instance.ReportError(e);
            }
        }

        #endregion Events
    }
}
