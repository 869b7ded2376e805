using System.Runtime.CompilerServices;
using GalnotoInterfaces;
using Newtonsoft.Json;

namespace SolviRo.Winecooler
{
    /// <summary>
    /// Describes a decrypted winecooler protocol message for
    /// set temperature 1 <see cref="GalnotoDataMessageType.SetTemperature1"/> and
    /// set temperature 2 <see cref="GalnotoDataMessageType.SetTemperature2"/>.
    /// </summary>
    public class WineCoolerSetTemperatureMessage : Payload<WineCoolerSetTemperatureMessage>
    {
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
