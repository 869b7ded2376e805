/*
 * Maps a client id string to the GalnotoApplication it belongs to, using a fixed table in which
 * the Android and iOS clients of the same app share one value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolviRo.Enums;

namespace SolviRo.Utility
{
    /// <summary>
    /// Describes a ClientId mapping to <see cref="GalnotoApplication"/>.
    /// </summary>
    public static class ApplicationIdentifier
    {
        private static readonly Dictionary<string, GalnotoApplication> mappings = new Dictionary<string, GalnotoApplication>
        {
            { "GalnotoAndroidClient", GalnotoApplication.ControlApp },
            { "GalnotoIosClient", GalnotoApplication.ControlApp }, 
            { "GalnotoWebApp", GalnotoApplication.WebPortal },
            { "FoodManagerAndroidClient", GalnotoApplication.FoodManager },
            { "FoodManagerIosClient", GalnotoApplication.FoodManager },
            { "WineAndBarAndroidClient", GalnotoApplication.WineAndBarManager },
            { "WineAndBarIosClient", GalnotoApplication.WineAndBarManager }
        };

        public static GalnotoApplication IdentifyByClientId(string clientId)
        {
            if (string.IsNullOrWhiteSpace(clientId))
            {
                throw new ArgumentException("ClientId is required for identification", nameof(clientId));
            }

            // Matching ignores case because both sides are lowered, so "galnotowebapp" yields
            // WebPortal. The whole table is scanned instead of using a key lookup. No two keys
            // differ only by case, so at most one entry matches.
            var identified = mappings.Where(x => x.Key.ToLower().Equals(clientId.ToLower()));

            if (identified.Any())
            {
                return identified.First().Value;
            }

            // A client id with no table entry returns Undefined instead of throwing; only a null
            // or whitespace id throws.
            return GalnotoApplication.Undefined;
        }
    }
}
