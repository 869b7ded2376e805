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
        private readonly GalnotoDeviceType deviceType;

        public DeviceErrorResolver(GalnotoDeviceType deviceType)
        {
            this.deviceType = deviceType;
        }

        public GalnotoDeviceType Type => deviceType;

        /// <summary>
        /// errorTypeId 1 means a network error and 2 a device-specific error. Any other type id, or
        /// any device type besides WineCooler and SmartSousVide, throws NotSupportedException.
        /// </summary>
        public string ResolveError(int errorTypeId, int errorId)
        {
            if(deviceType == GalnotoDeviceType.WineCooler)
            {
                if (errorTypeId == 1)
                {
                    NetworkErrors networkError = EnumHelper.GetEnumValue<NetworkErrors>(errorId);

                    string string0 = networkError.GetType().Namespace.ToString();
                    string string1 = networkError.GetType().Name;
                    string string2 = networkError.ToString();

                    // The result is a key of the form namespace.EnumType.Member, for example
                    // "<namespace>.NetworkErrors.<member>". Renaming an enum, its namespace or a
                    // member changes these keys.
                    string errorResolved = string.Format("{0}.{1}.{2}", string0, string1, string2);

                    return errorResolved;
                } else if (errorTypeId == 2)
                {
                    WineCoolerDeviceError deviceError = EnumHelper.GetEnumValue<WineCoolerDeviceError>(errorId);

                    string string0 = deviceError.GetType().Namespace.ToString();
                    string string1 = deviceError.GetType().Name;
                    string string2 = deviceError.ToString();

                    string errorResolved = string.Format("{0}.{1}.{2}", string0, string1, string2);

                    return errorResolved;
                }
            }
            else if (deviceType == GalnotoDeviceType.SmartSousVide)
            {
                if (errorTypeId == 1)
                {
                    NetworkErrors networkError = EnumHelper.GetEnumValue<NetworkErrors>(errorId);

                    string string0 = networkError.GetType().Namespace.ToString();
                    string string1 = networkError.GetType().Name;
                    string string2 = networkError.ToString();

                    string errorResolved = string.Format("{0}.{1}.{2}", string0, string1, string2);

                    return errorResolved;
                }
                else if (errorTypeId == 2)
                {
                    // The same scheme as the wine cooler, but device errors resolve against
                    // SousVideDeviceError.
                    SousVideDeviceError deviceError = EnumHelper.GetEnumValue<SousVideDeviceError>(errorId);

                    string string0 = deviceError.GetType().Namespace.ToString();
                    string string1 = deviceError.GetType().Name;
                    string string2 = deviceError.ToString();

                    string errorResolved = string.Format("{0}.{1}.{2}", string0, string1, string2);

                    return errorResolved;
                }
            }

            throw new NotSupportedException();
        }
    }
}
