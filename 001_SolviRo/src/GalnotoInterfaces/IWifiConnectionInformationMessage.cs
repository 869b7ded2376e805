namespace GalnotoInterfaces
{
    /// <summary>
    /// The Wi-Fi credentials sent to a device.
    /// </summary>
    public interface IWifiConnectionInformationMessage
    {
        string Ssid { get; set; }

        string PreSharedKey { get; set; }

        string UniqueApiToken { get; set; }
    }
}
