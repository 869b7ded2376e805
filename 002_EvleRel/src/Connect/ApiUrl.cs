using System;

namespace EvleRel.Connect
{
    internal static class ApiUrl
    {
        /// <summary>
        /// The API base: FOODMANAGER_API_URL when set (read on each call), else the base written in the code.
        /// </summary>
        public static string Get(string defaultUrl = UserImageApiSettings.URI)
        {
            return Environment.GetEnvironmentVariable("FOODMANAGER_API_URL") ?? defaultUrl;
        }
    }
}
