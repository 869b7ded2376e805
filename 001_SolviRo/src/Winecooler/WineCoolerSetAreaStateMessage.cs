using System.Runtime.CompilerServices;
using GalnotoInterfaces;
using Newtonsoft.Json;

namespace SolviRo.Winecooler
{
    /// <summary>
    /// Describes a decrypted winecooler protocol message for
    /// set area state <see cref="GalnotoDataMessageType.SetAreaState"/>.
    /// </summary>
    public class WineCoolerSetAreaStateMessage : Payload<WineCoolerSetAreaStateMessage>
    {
        /// <summary>
        /// Gets or sets the area (value must be 1 or 2).
        /// </summary>
        public int Area { get; set; }

        /// <summary>
        /// Gets or sets the power state value (<code>True</code> if on, else <code>False</code>).
        /// </summary>
        public bool Power { get; set; }


        /// <summary>
        /// Gets or sets the light state value (<code>True</code> if on, else <code>False</code>).
        /// </summary>
        public bool Light { get; set; }


        /// <summary>
        /// Gets or sets the target temperature.
        /// </summary>
        public int Temperature { get; set; }


        /// <summary>
        /// Gets or sets the temperature unit of <see cref="Temperature"/>.
        /// </summary>
        /// <remarks><code>True</code> is temperature is in °C. <code>False</code> when temperature is in °F.</remarks>
        public bool IsCelsius { get; set; }
    }
}
