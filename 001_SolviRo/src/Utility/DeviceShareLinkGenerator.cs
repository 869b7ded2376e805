/*
 * Builds a confirm-share link from a share token. It rejects tokens that are missing or not
 * exactly 32 characters long.
 */
using System;

namespace SolviRo.Utility
{
    public static class DeviceShareLinkGenerator
    {
        public static string CreateShareLink(string shareToken)
        {
            if (string.IsNullOrWhiteSpace(shareToken))
            {
                throw new ArgumentNullException(nameof(shareToken), "shareToken is required to create a valid share link!");
            }

            // 32 is the length of the "N" GUID format that ShareTokenGenerator produces. The token
            // goes into the query string as given.
            if (shareToken.Length != 32)
            {
                throw new ArgumentException("shareToken length invalid!", nameof(shareToken));
            }

            try
            {
                return $@"https://portal.devicecloud.example/Devices/ConfirmShare?shareToken={shareToken}";
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
