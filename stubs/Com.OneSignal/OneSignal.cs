// Stand-in for the Com.OneSignal package (3.x API). Registration hands back a player id and a push token made
// once per install and kept in the app data folder; the phone sees the subscription and opens notifications.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using Com.OneSignal.Abstractions;
using Xamarin.Essentials;

namespace Com.OneSignal.Abstractions
{
    public delegate void IdsAvailableCallback(string playerID, string pushToken);

    public enum LOG_LEVEL
    {
        NONE,
        ERROR,
        VERBOSE
    }

    public enum OSInFocusDisplayOption
    {
        None,
        Notification
    }

    public class OSNotificationOpenedResult
    {
        public OSNotification notification;
    }

    public class OSNotification
    {
        public OSNotificationPayload payload;
    }

    public class OSNotificationPayload
    {
        public Dictionary<string, object> additionalData;
    }
}

namespace Com.OneSignal
{
    public class OneSignal
    {
        private Action<OSNotificationOpenedResult> _opened;

        public static OneSignal Current { get; } = new OneSignal();
        /// <summary>Whether the install receives pushes (SetSubscription).</summary>
        public bool Subscribed { get; private set; }

        public Builder StartInit(string appId) => new Builder(this);

        /// <summary>There is no log on the phone.</summary>
        public void SetLogLevel(LOG_LEVEL logLevel, LOG_LEVEL visualLevel)
        {
        }

        public void SetSubscription(bool enable) => Subscribed = enable;

        /// <summary>Calls back at once with this install's ids, made on first use and kept in the app data folder.</summary>
        public void IdsAvailable(IdsAvailableCallback callback)
        {
            var file = Path.Combine(FileSystem.AppDataDirectory, "onesignal-ids.txt");
            if (!File.Exists(file))
                File.WriteAllLines(file, new[] { Guid.NewGuid().ToString("D"), Convert.ToHexString(RandomNumberGenerator.GetBytes(32)) });
            var ids = File.ReadAllLines(file);
            callback(ids[0], ids[1]);
        }

        /// <summary>The user taps a push with this additional data; false when no push can arrive (not subscribed or not started).</summary>
        public bool OpenNotification(Dictionary<string, object> additionalData)
        {
            if (!Subscribed || _opened == null)
                return false;
            _opened(new OSNotificationOpenedResult { notification = new OSNotification { payload = new OSNotificationPayload { additionalData = additionalData } } });
            return true;
        }

        public class Builder
        {
            private readonly OneSignal _oneSignal;
            private Action<OSNotificationOpenedResult> _opened;

            internal Builder(OneSignal oneSignal)
            {
                _oneSignal = oneSignal;
            }

            /// <summary>Pushes show as notifications on the phone whatever the option.</summary>
            public Builder InFocusDisplaying(OSInFocusDisplayOption display) => this;

            public Builder HandleNotificationOpened(Action<OSNotificationOpenedResult> opened)
            {
                _opened = opened;
                return this;
            }

            public void EndInit()
            {
                _oneSignal._opened = _opened;
            }
        }
    }
}
