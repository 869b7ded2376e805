/*
 * Stored sous-vide cooking preset tied to a user and a device. It holds the temperature in both
 * units, a cooking time and a description, and only the owner may edit it.
 */
using SolviRo.Attributes;
using SolviRo.Common;
using System;
using Newtonsoft.Json;
using SolviRo.Enums;

namespace SolviRo.SmartSousVide
{
    public class SousVideCookingPresetModel : GalnotoBusinessModelBase
    {
        public string UserId { get; set; }
        [GalnotoRequired] public int DeviceTypeId { get; set; }
        [GalnotoRequired] public string TechnicalDeviceId { get; set; }
        public bool IsSharedPreset { get; set; }
        public float TemperatureCelsius { get; set; }
        public int TemperatureFahrenheit { get; set; }
        /// <summary>
        /// The bounds 0–99 and 0–59 match the ones SmartSousVideBusinessLayer.SetTimer enforces.
        /// </summary>
        [GalnotoRange(minimum: 0, maximum: 99)]
        public int CookingHours { get; set; }
        [GalnotoRange(minimum: 0, maximum: 59)]
        public int CookingMinutes { get; set; }
        public int TemperatureUnit { get; set; }

        /// <summary>
        /// A plain cast with no check, kept out of JSON. An undefined TemperatureUnit becomes an
        /// unnamed enum value.
        /// </summary>
        [JsonIgnore]
        public SmartSousVideTemperatureUnit SelectedTemperatureUnit => (SmartSousVideTemperatureUnit) TemperatureUnit;

        [GalnotoRequired(AllowEmptyStrings = false)]
        [GalnotoNonDefaultValue]
        public string Description { get; set; }

        public bool CanEdit(string galnotoUserId)
        {
            // Ordinal and case-insensitive. It throws NullReferenceException when UserId is null
            // and returns false when the argument is null.
            return UserId.Equals(galnotoUserId, StringComparison.OrdinalIgnoreCase);
        }
    }
}
