using SolviRo.CommonProtocolMessages;
using System.Runtime.CompilerServices;

namespace SolviRo.Winecooler
{
    /// <summary>
    /// Describes a <see cref="CommonSendPairingCode"/> for a wine cooler device.
    /// </summary>
    public class WineCoolerSendPairingCode : CommonSendPairingCode
    {
    }
}
