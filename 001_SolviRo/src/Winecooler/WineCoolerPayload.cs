using System.Runtime.CompilerServices;

namespace SolviRo.Winecooler
{
    /// <summary>
    /// Describes a decrypted winecooler protocol payload.
    /// </summary>
    public class WineCoolerPayload : Payload
    {
    }
}
