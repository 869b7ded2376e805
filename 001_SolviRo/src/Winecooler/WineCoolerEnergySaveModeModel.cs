using System;
using System.Runtime.CompilerServices;
using GalnotoInterfaces;
using Newtonsoft.Json;

namespace SolviRo.Winecooler
{
    /// <summary>
    /// Describes a decrypted winecooler protocol message for
    /// set energy save mode <see cref="WineCoolerMessageType.SetEnergySaveModeOn"/> and 
    /// set energy save mode <see cref="WineCoolerMessageType.SetEnergySaveModeOff"/>.
    /// </summary>
    [Obsolete("Energy saving mode has been deprecated!")]
    public class WineCoolerEnergySaveModeModel
    {
        /// <summary>
        /// Gets or sets the set energy save mode enabled state.
        /// </summary>
        public bool EnergySaveEnabled { get; set; }

        /// <summary>
        /// Gets or sets the device id of the kitchen device.
        /// </summary>
        public string KitchenDeviceId { get; set; }
    }
}
