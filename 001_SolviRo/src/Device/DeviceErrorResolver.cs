/*
 * Turns a numeric error type and error id reported by a device into a dotted name string, choosing
 * which enum the id is read as from the device type fixed at construction. Wine coolers and smart
 * sous vide devices share the NetworkErrors enum for network errors, but each has its own enum for
 * device errors. Every result joins the enum's namespace, the enum type name and the member name
 * with dots, and any other combination ends in NotSupportedException.
 */
using SolviRo.Enums;
using SolviRo.Utility;
using System;

namespace SolviRo.Device
{
    /// <summary>
    /// General purpose resolver to translate device error ids to an error string.
    /// </summary>
    public class DeviceErrorResolver
    {
        /// <summary>
        /// Fixed for the resolver's lifetime; it selects which device-error enum ResolveError reads
        /// the id as.
        /// </summary>
        private readonly GalnotoDeviceType deviceType;

        public DeviceErrorResolver(GalnotoDeviceType deviceType)
        {
            this.deviceType = deviceType;
        }

        public GalnotoDeviceType Type => deviceType;

        /// <summary>
        /// errorTypeId is compared with DeviceErrorType values cast to int, and errorId goes to
        /// EnumHelper.GetEnumValue for the enum that the device and error type select.
        /// </summary>
        public string ResolveError(int errorTypeId, int errorId)
        {
            if(deviceType == GalnotoDeviceType.WineCooler)
            {
                if (errorTypeId == (int)DeviceErrorType.NetworkError)
                {
                    NetworkErrors networkError = EnumHelper.GetEnumValue<NetworkErrors>(errorId);

                    string enumNamespace = networkError.GetType().Namespace;
                    string enumName = networkError.GetType().Name;
                    string memberName = networkError.ToString();

                    // For member X of NetworkErrors declared in namespace N, this yields
                    // "N.NetworkErrors.X".
                    return string.Format("{0}.{1}.{2}", enumNamespace, enumName, memberName);
                } else if (errorTypeId == (int)DeviceErrorType.DeviceError)
                {
                    WineCoolerDeviceError deviceError = EnumHelper.GetEnumValue<WineCoolerDeviceError>(errorId);

                    string enumNamespace = deviceError.GetType().Namespace;
                    string enumName = deviceError.GetType().Name;
                    string memberName = deviceError.ToString();

                    return string.Format("{0}.{1}.{2}", enumNamespace, enumName, memberName);
                }
            }
            else if (deviceType == GalnotoDeviceType.SmartSousVide)
            {
                if (errorTypeId == (int)DeviceErrorType.NetworkError)
                {
                    NetworkErrors networkError = EnumHelper.GetEnumValue<NetworkErrors>(errorId);

                    string enumNamespace = networkError.GetType().Namespace;
                    string enumName = networkError.GetType().Name;
                    string memberName = networkError.ToString();

                    return string.Format("{0}.{1}.{2}", enumNamespace, enumName, memberName);
                }
                else if (errorTypeId == (int)DeviceErrorType.DeviceError)
                {
                    SousVideDeviceError deviceError = EnumHelper.GetEnumValue<SousVideDeviceError>(errorId);

                    string enumNamespace = deviceError.GetType().Namespace;
                    string enumName = deviceError.GetType().Name;
                    string memberName = deviceError.ToString();

                    return string.Format("{0}.{1}.{2}", enumNamespace, enumName, memberName);
                }
            }

            // Reached for any device type other than the two above, and for any errorTypeId that
            // is neither NetworkError nor DeviceError for those two types.
            throw new NotSupportedException();
        }
    }
}
