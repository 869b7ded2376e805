/*
 * Turns a device type or a numeric type id into default values using the shared
 * PublicConstants.DefaultDeviceNames table. Inputs it does not know get fixed fallbacks instead of
 * exceptions.
 */
using System;
using System.Linq;
using SolviRo.Enums;

namespace SolviRo.Const
{
    public static class DeviceNames
    {
        /// <summary>
        /// Takes the first table entry whose key equals the type. A type with no entry gets
        /// "GALNOTO Device".
        /// </summary>
        public static string GetDefaultDeviceName(GalnotoDeviceType deviceType)
        {
            var matchingEntries = PublicConstants.DefaultDeviceNames.Where(x => x.Key.Equals(deviceType)).ToList();
            if (matchingEntries.Any())
            {
                return matchingEntries.First().Value;
            }
            return "GALNOTO Device";
        }

        public static GalnotoDeviceType GetTypeById(int deviceTypeId)
        {
            // Enum.Parse accepts a numeric string inside the enum's underlying range even when no
            // member has that value, which is why the IsDefined check follows.
            var galnotoDeviceType = Enum.Parse(typeof(GalnotoDeviceType), deviceTypeId.ToString());

            // An id without a matching member falls back to UndefinedOrCommon.
            if (Enum.IsDefined(typeof(GalnotoDeviceType), galnotoDeviceType))
            {
                return (GalnotoDeviceType)galnotoDeviceType;
            }
            return GalnotoDeviceType.UndefinedOrCommon;
        }
    }
}
