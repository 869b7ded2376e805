namespace GalnotoInterfaces
{
    /// <summary>
    /// The commands every device understands. Each method returns the serialized message.
    /// </summary>
    public interface IGalnotoBusinessLayer
    {
        string UndefinedNotSupported();

        string RequestDeviceStatus();

        string RequestNetworkInformation();

        string RequestIdentityInformation();

        string RequestSsidInformation();

        /// <summary>
        /// delay, ftpUser and ftpPassword are optional; every other argument has to be given on
        /// each call.
        /// </summary>
        string FirmwareUpdate(string host, int port, int deviceTypeId, string otaFile, int delay = 0,
            string ftpUser = "", string ftpPassword = "");

        /// <summary>
        /// uniqueApiToken is optional; the SSID and pre-shared key are always required.
        /// </summary>
        string WifiConnectionInformation(string ssid, string preSharedKey, string uniqueApiToken = "");

        string SendPairingCode(string pairingCode);

        string StartTestMode();

        string StopTestMode();
    }
}
