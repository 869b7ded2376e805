using SolviRo.Common;
using GalnotoInterfaces;
using Newtonsoft.Json;

namespace SolviRo.CommonProtocolMessages
{
    /// <summary>
    /// Represent a common identity information message</summary>
    public class CommonIdentityInformationMessage : Payload<CommonIdentityInformationMessage>, IIdentityInformationMessage
    {
        /// <summary>Gets or sets the device id / serial number</summary>
        public string DeviceId { get; set; }

        /// <summary>
        /// Gets the technical device ID</summary>
        /// <remarks>Returns the serial number</remarks>
        [JsonIgnore]
        public string TechnicalDeviceId => this.DeviceId;

        /// <summary>Gets or sets the type id of 4 digits</summary>
        public int DeviceTypeId { get; set; }

        /// <summary>Gets or sets the os pcb version</summary>
        public string PcbVersion { get; set; }

        /// <summary>Gets or sets the wifi pcb version</summary>
        public string WifiPcbVersion { get; set; }
    }
}
