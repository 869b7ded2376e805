/*
 * Keeps session and app state in two stores: the access, refresh and push tokens go through Tresor
 * with async calls, and everything else goes through Settings under fixed string keys. Expiry is
 * saved as an absolute UTC time. ExpiresIn converts between that time and remaining seconds, and
 * HasCredentials and CredentialsExpired are both derived from ExpiresIn. The obsolete synchronous
 * token properties block on the async token calls.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SolviRo.Device;
using Ralmero.Forms.Persistence;

namespace EvleRel.Connect
{
    public static class Storage
    {
        private const string ExpiresAtKey = "ExpiresAt";
        private const string AccessTokenKey = "AccessToken";
        private const string RefreshTokenKey = "RefreshToken";
        private const string PushTokenKey = "PushToken";
        private const string UsernameKey = "Username";
        private const string UserIdKey = "UserId";

        private const string PairedDevicesKey = "PairedDevices";
        private const string LastUpdateDateTimeKey = "LastUpdateDateTimeKey";

        /// <summary>
        /// This only checks that an expiry time is stored, not that any token is present.
        /// </summary>
        public static bool HasCredentials => ExpiresIn.HasValue;
        /// <summary>
        /// This uses a lifted comparison, so when ExpiresIn is null, null &lt;= 0 is false and a
        /// missing expiry counts as not expired.
        /// </summary>
        public static bool CredentialsExpired => ExpiresIn <= 0;
        public static int? ExpiresIn
        {
            // The cast truncates toward zero. For example, an expiry 90.7 s away reads as 90, and
            // an expiry in the past reads as a negative number.
            get => ExpiresAt.HasValue
                ? (int)(ExpiresAt.Value - DateTime.UtcNow).TotalSeconds
                : (int?)null;
            set
            {
                // Saving 3600 stores now plus one hour, so later reads of ExpiresIn keep counting
                // down from that moment.
                if (value != null)
                    ExpiresAt = DateTime.UtcNow.AddSeconds(value.Value);
                else
                    ExpiresAt = null;
            }
        }
        public static DateTime? ExpiresAt
        {
            get => Settings.Get(ExpiresAtKey, ExpiresAtDefault);
            set => Settings.Store(ExpiresAtKey, value);
        }
        /// <summary>
        /// The default of DateTime? is null, and it is passed as the fallback to Settings.Get.
        /// </summary>
        private static readonly DateTime? ExpiresAtDefault = default;

        public static async Task SetAccessToken(string token)
        {
            await Tresor.Store(AccessTokenKey, token);
        }
        public static async Task<string> GetAccessToken()
        {
            return await Tresor.Get(AccessTokenKey, AccessTokenDefault);
        }
        [Obsolete("Use async Set/GetAccessToken methods instead.")]
        public static string AccessToken
        {
            // The async read runs on a thread pool thread and the caller blocks on Result.
            // Failures surface wrapped in an AggregateException.
            get => Task.Run(GetAccessToken).Result;
            set => Task.Run(() => SetAccessToken(value)).Wait();
        }
        /// <summary>
        /// An empty string, not null, is passed as the fallback to Tresor.Get.
        /// </summary>
        private static readonly string AccessTokenDefault = string.Empty;

        public static async Task SetRefreshToken(string token)
        {
            await Tresor.Store(RefreshTokenKey, token);
        }
        public static async Task<string> GetRefreshToken()
        {
            return await Tresor.Get(RefreshTokenKey, RefreshTokenDefault);
        }
        [Obsolete("Use async Set/GetRefreshToken methods instead.")]
        public static string RefreshToken
        {
            get => Task.Run(GetRefreshToken).Result;
            set => Task.Run(() => SetRefreshToken(value)).Wait();
        }
        private static readonly string RefreshTokenDefault = string.Empty;

        public static async Task SetPushToken(string token)
        {
            await Tresor.Store(PushTokenKey, token);
        }
        public static async Task<string> GetPushToken()
        {
            return await Tresor.Get(PushTokenKey, PushTokenDefault);
        }
        private static readonly string PushTokenDefault = string.Empty;

        public static string Username
        {
            get => Settings.Get(UsernameKey, UsernameDefault);
            set => Settings.Store(UsernameKey, value);
        }
        private static readonly string UsernameDefault = string.Empty;

        public static string UserId
        {
            get => Settings.Get(UserIdKey, UserIdDefault);
            set => Settings.Store(UserIdKey, value);
        }
        private static readonly string UserIdDefault = string.Empty;

        public static List<GalnotoDeviceModel> PairedDevices
        {
            get => Settings.Get(PairedDevicesKey, PairedDevicesDefault);
            set => Settings.Store(PairedDevicesKey, value);
        }

        /// <summary>
        /// The fallback passed to Settings.Get is null rather than an empty list.
        /// </summary>
        private static readonly List<GalnotoDeviceModel> PairedDevicesDefault = default;

        /// <summary>
        /// The whole Guid-to-DateTime map is stored as one value under a single key.
        /// </summary>
        public static Dictionary<Guid, DateTime> LastUpdateDateTime
        {
            get => Settings.Get(LastUpdateDateTimeKey, LastUpdateDateTimeDefault);
            set => Settings.Store(LastUpdateDateTimeKey, value);
        }

        private static readonly Dictionary<Guid, DateTime> LastUpdateDateTimeDefault = default;
    }
}
