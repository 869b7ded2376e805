/*
 * Sous-vide message envelope that adds a typed view of MessageTypeId.
 */
using SolviRo.Enums;
using Newtonsoft.Json;
using System;

namespace SolviRo.SmartSousVide
{
    public class SmartSousVideDataMessage : GalnotoDataMessage
    {
        /// <summary>
        /// Enum.ToObject accepts undefined ids. JsonIgnore keeps this view out of the serialized
        /// envelope.
        /// </summary>
        [JsonIgnore]
        public  SmartSousVideMessageType Type => (SmartSousVideMessageType)
            Enum.ToObject(typeof(SmartSousVideMessageType), MessageTypeId);
    }
}
