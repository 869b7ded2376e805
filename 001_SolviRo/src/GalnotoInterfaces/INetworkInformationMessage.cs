namespace GalnotoInterfaces
{
    /// <summary>
    /// The network state a device reports.
    /// </summary>
    public interface INetworkInformationMessage
    {
        string IpAddress { get; set; }

        string SubnetMask { get; set; }

        string Gateway { get; set; }

        string Dns { get; set; }

        string WifiSsid { get; set; }

        string Hostname { get; set; }

        string FirmwareVersion { get; set; }

        /// <summary>
        /// The only numeric field; every other value is reported as a string.
        /// </summary>
        int SignalStrength { get; set; }
    }
}
