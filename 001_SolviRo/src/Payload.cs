using System;
using System.Diagnostics;
using SolviRo.Interface;
using GalnotoInterfaces;
using Newtonsoft.Json;

namespace SolviRo
{
    /// <summary>
    /// Describes a decrypted payload within a <see cref="GalnotoDataMessage"/>.
    /// </summary>
    public class Payload : IGalnotoDataMessagePayload, IJsonSerializer
    {
        /// <summary>
        /// Builds a <see cref="Payload"/> from a specific Json string.
        /// </summary>
        /// <param name="src">The <see cref="Payload"/> Json string.</param>
        /// <returns>A <see cref="Payload"/>.</returns>
        /// <remarks>This method will return <code>null</code>, when deserialization caused an error.</remarks>
        public static T FromJsonString<T>(string src)
        {
            if (string.IsNullOrWhiteSpace(src))
            {
                throw new ArgumentException("source should not be empty.");
            }

            // Escaped quotes are turned into plain quotes before parsing when every quote is
            // escaped, so a payload that came as an escaped JSON string still parses; a plain
            // payload whose value holds an escaped quote keeps its escaping.
            if (src.Contains(@"\""") && !src.Replace(@"\""", string.Empty).Contains("\""))
            {
                string toReplace = @"\""";
                string replaceWith = @"""";

                src = src.Replace(toReplace, replaceWith);
            }

            // Parse errors are only written to debug output, and default(T), which is null for
            // reference types, is returned.
            try
            {
                return JsonConvert.DeserializeObject<T>(src);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
            }

            return default(T);
        }

        /// <summary>
        /// Gets the <see cref="Payload"/> as Json string.
        /// </summary>
        /// <returns>The Json string of the <see cref="Payload"/>.</returns>
        public string ToJsonString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }

    /// <summary>
    /// Describes a decrypted payload within a <see cref="GalnotoDataMessage"/>.
    /// </summary>
    /// <typeparam name="T">The payload of type T.</typeparam>
    public class Payload<T> : Payload
        where T : class
    {
        /// <summary>
        /// Builds a <see cref="Payload"/> from a specific Json string.
        /// </summary>
        /// <param name="src">The <see cref="Payload"/> Json string.</param>
        /// <returns>A <see cref="Payload"/>.</returns>
        /// <remarks>This method will return <code>null</code>, when deserialization caused an error.</remarks>
        public static new T FromJsonString(string src)
        {
            // This hides the base generic method, so Derived.FromJsonString(src) parses straight
            // into the type argument.
            return Payload.FromJsonString<T>(src);
        }
    }
}
