namespace GalnotoInterfaces
{
    /// <summary>
    /// The identity a device reports.
    /// </summary>
    public interface IIdentityInformationMessage
    {
        string DeviceId { get; set; }

        int DeviceTypeId { get; set; }

        string PcbVersion { get; set; }

        string WifiPcbVersion { get; set; }
    }
}
