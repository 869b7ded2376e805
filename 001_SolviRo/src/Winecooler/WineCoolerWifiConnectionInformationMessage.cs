using System.Runtime.CompilerServices;
using SolviRo.CommonProtocolMessages;
using Newtonsoft.Json;

namespace SolviRo.Winecooler
{
    /// <summary>
    /// Describes a decrypted winecooler protocol payload message for
    /// Wifi Connection Information <see cref="GalnotoDataMessageType.WiFiConnectionInformation"/>.
    /// </summary>
    public class WineCoolerWifiConnectionInformationMessage : CommonWifiConnectionInformationMessage
    {
    }
}
