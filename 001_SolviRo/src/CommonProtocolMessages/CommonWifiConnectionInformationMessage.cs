using SolviRo.Common;
using GalnotoInterfaces;

namespace SolviRo.CommonProtocolMessages
{

    /// <summary>
    /// Represent a common wifi connection information message</summary>
    public class CommonWifiConnectionInformationMessage : Payload<CommonWifiConnectionInformationMessage>, IWifiConnectionInformationMessage
    {
        /// <summary>
        ///     Gets or sets the SSID to use</summary>
        public string Ssid { get; set; }

        /// <summary>
        ///     Gets or sets the PreSharedKey</summary>
        public string PreSharedKey { get; set; }

        /// <summary>
        ///     Gets or sets an optional UUniqueApiToken to use</summary>
        public string UniqueApiToken { get; set; }
    }
}
