using SolviRo.CommonProtocolMessages;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace SolviRo.Winecooler
{
    /// <summary>
    /// Describes a <see cref="CommonDeviceError"/> for a wine cooler device.
    /// </summary>
    public class WineCoolerDeviceError : CommonDeviceError
    {
    }
}
