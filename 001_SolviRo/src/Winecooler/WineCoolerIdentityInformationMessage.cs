using SolviRo.CommonProtocolMessages;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace SolviRo.Winecooler
{
    /// <summary>
    /// Describes a <see cref="CommonIdentityInformationMessage"/> for a wine cooler device.
    /// </summary>
    public class WineCoolerIdentityInformationMessage : CommonIdentityInformationMessage
    {
    }
}
