using SolviRo.Common;
using GalnotoInterfaces;

namespace SolviRo.CommonProtocolMessages
{
    /// <summary>
    /// Represent a common network information message
    /// </summary>
    public class CommonNetworkInformationMessage : Payload<CommonNetworkInformationMessage>, INetworkInformationMessage
    {

        /// <summary>
        /// Gets or sets the ip address of the device</summary>
        public string IpAddress { get; set; }

        /// <summary>
        /// Gets or sets the subnet mask</summary>
        public string SubnetMask { get; set; }

        /// <summary>
        /// Gets or sets the Gateway</summary>
        public string Gateway { get; set; }

        /// <summary>
        /// Gets or sets the Dns</summary>
        public string Dns { get; set; }

        /// <summary>
        /// Gets or sets the wifi ssid to use</summary>
        public string WifiSsid { get; set; }

        /// <summary>
        /// Gets or sets the hostname</summary>
        public string Hostname { get; set; }

        /// <summary>
        /// Gets or sets the firmware version of the wifi module</summary>
        public string FirmwareVersion { get; set; }

        /// <summary>
        /// Gets or sets the signal strength of the wifi module</summary>
        public int SignalStrength { get; set; }
    }
}
