using System.Runtime.CompilerServices;
using SolviRo.CommonProtocolMessages;
using Newtonsoft.Json;

namespace SolviRo.Winecooler
{
    /// <summary>
    /// Describes a decrypted winecooler protocol payload message for
    /// Network Setup <see cref="GalnotoDataMessageType.NetworkInformation"/>.
    /// </summary>
    public class WineCoolerNetworkInformationMessage : CommonNetworkInformationMessage
    {
    }
}
