/*
 * Builds a GalnotoDeviceModel from a device's identification data. The numeric type id and the
 * technical id are stored as given. The display name comes from the shared default-name table, or
 * is "GALNOTO Device" when the type has no entry there.
 */
using System.Collections.Generic;
using System.Linq;
using SolviRo.Const;
using SolviRo.Enums;


namespace SolviRo.Device
{
    public static class DeviceIdentifier
    {
        /// <summary>
        /// Holds whatever PublicConstants.DefaultDeviceNames referred to when this class was
        /// initialized.
        /// </summary>
        private static Dictionary<GalnotoDeviceType, string> galnotoDevices = PublicConstants.DefaultDeviceNames;

        /// <summary>
        /// The int is cast to the enum without a check. An id with no named member still produces a
        /// model, and it gets the fallback name unless the table has that value as a key.
        /// </summary>
        public static GalnotoDeviceModel FromIdentificationMessage(int deviceTypeId, string technicalId)
        {
            return new GalnotoDeviceModel
            {
                DeviceTypeId = deviceTypeId,
                DeviceId = technicalId,
                DeviceName = GetDeviceDefaultNameByDeviceType((GalnotoDeviceType) deviceTypeId),
                AdditionalInformation = string.Empty
            };
        }

        private static string GetDeviceDefaultNameByDeviceType(GalnotoDeviceType deviceType)
        {
            var devicesByType =
                galnotoDevices.Where(d => d.Key.Equals(deviceType)).ToList();
            if (devicesByType.Any())
            {
                return devicesByType.First().Value;
            }
            return "GALNOTO Device";
        }
    }
}
