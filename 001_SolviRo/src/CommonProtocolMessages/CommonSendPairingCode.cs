using SolviRo.Common;
using GalnotoInterfaces;

namespace SolviRo.CommonProtocolMessages
{

    /// <summary>
    /// Represent a common send pairing paload</summary>
    public class CommonSendPairingCode : Payload<CommonSendPairingCode>, ISendPairingCode
    {
        /// <summary>Gets or sets the pairing code to send</summary>
        public string PairingCode { get; set; }
    }
}
