using SolviRo.Enums;
using System;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace SolviRo.Winecooler
{
    /// <summary>
    /// Describes a galnoto winecooler azure iot communication protocol data message.
    /// </summary>
    public class WineCoolerDataMessage : GalnotoDataMessage
    {
        /// <summary>
        /// Gets a strongly typed enum <see cref="WineCoolerMessageType"/> for the <see cref="GalnotoDataMessage.MessageTypeId"/> property.
        /// </summary>
        [JsonIgnore]
        public new WineCoolerMessageType Type
        {
            // This hides the base Type so that the same MessageTypeId is read as a
            // WineCoolerMessageType; an undefined id gives an unnamed enum value.
            get => (WineCoolerMessageType)Enum.ToObject(typeof(WineCoolerMessageType), this.MessageTypeId);
        }
    }
}
