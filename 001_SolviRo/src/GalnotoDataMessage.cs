using SolviRo.Enums;
using GalnotoInterfaces;
using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SolviRo
{
    /// <summary>
    /// Describes a galnoto azure iot communication protocol data message.
    /// </summary>
    public class GalnotoDataMessage : IGalnotoDataMessage, IJsonSerializer
    {
        /// <inheritdoc />
        public int DeviceTypeId { get; set; }

        /// <inheritdoc/>
        [JsonIgnore]
        public GalnotoDataMessageType Type
        {
            // Enum.ToObject does not check that the id is defined, so an unknown MessageTypeId
            // gives an enum value with no name instead of throwing.
            get => (GalnotoDataMessageType)Enum.ToObject(typeof(GalnotoDataMessageType), this.MessageTypeId);
        }

        /// <inheritdoc />
        public int MessageTypeId { get; set; }
        /// <inheritdoc />
        public string Version { get; set; }

        /// <inheritdoc />
        public string Payload { get; set; }

        /// <inheritdoc />
        public string ToJsonString()
        {
            // A serialization failure is only written to debug output, and the caller gets an
            // empty string rather than an exception.
            try
            {
                return Newtonsoft.Json.JsonConvert.SerializeObject(this);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
            }

            return string.Empty;
        }

        /// <summary>
        /// Builds a <see cref="GalnotoDataMessage"/> from a specific Json string.
        /// </summary>
        /// <param name="src">The <see cref="GalnotoDataMessage"/> Json string.</param>
        /// <returns>A <see cref="GalnotoDataMessage"/>.</returns>
        /// <remarks>This method will return <code>null</code>, when deserialization caused an error.</remarks>
        public static T FromJsonString<T>(string src)
        {
            // Empty or whitespace input throws, while malformed JSON returns default(T), so
            // callers must handle both outcomes.
            if (string.IsNullOrWhiteSpace(src))
            {
                throw new ArgumentException("source should not be empty.");
            }

            try
            {
                return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(src);

            }catch (Exception)
            {
                return default(T);
            }
        }
    }
}
