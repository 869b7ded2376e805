/*
 * Device-level message codes shared across device types, from 1000 up; many come as a request or
 * command followed by its reply or acknowledgement.
 */
namespace SolviRo.Enums
{
    /// <summary>
    /// List with messages types for device settings
    /// </summary>
    public enum GalnotoDataMessageType
    {
        /// <summary>
        /// 1000 marks a message type that is undefined or not supported.
        /// </summary>
        UndefinedNotSupported = 1000,

        RequestDeviceStatus = 1001,
        DeviceStatusMessage = 1002,

        RequestNetworkInformation = 1003,
        NetworkInformationMessage = 1004,

        RequestIdentityInformation = 1005,
        IdentityInformationMessage = 1006,

        FirmwareUpdate = 1007,
        FirmwareUpdateAcknowledge = 1008,

        WifiConnectionInformation = 1009,
        WifiConnectionInformationAcknowledge = 1010,

        /// <summary>
        /// Pairing has one request and two outcome codes, ok and not ok.
        /// </summary>
        SendPairingCode = 1011,
        PairingCodeOk = 1012,
        PairingCodeNotOk = 1013,

        DeviceError = 1014,

        OnlineNotification = 1015,
        OfflineNotification = 1016,

        RemoveOfflineFlag = 1017,

        RequestSsidInformation = 1018,
        SsidInformation = 1019,

        StartTestMode = 1020,
        StopTestMode = 1021,

        FirmwareUpdateFailed = 1022,

        UserMappingInformation = 1023,
        UserMappingAcknowledge = 1024,
        UserMappingFailed = 1025
    }
}
