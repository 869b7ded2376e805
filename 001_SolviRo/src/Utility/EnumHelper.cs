/*
 * Generic helpers that turn strings or ints into enum values and list an enum's members.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace SolviRo.Utility
{
    public static class EnumHelper
    {
        /// <summary>
        /// Parses case-insensitively. Failed, null or empty input returns default(T), the zero
        /// value, even when no member is zero. The struct, IConvertible constraint still admits
        /// non-enum types, so the check below runs at run time.
        /// </summary>
        public static T GetEnumValue<T>(string str) where T : struct, IConvertible
        {
            var enumType = typeof(T);

            if (!enumType.GetTypeInfo().IsEnum)
            {
                throw new Exception("T must be an Enumeration type.");
            }

            return Enum.TryParse(str, true, out T val) ? val : default(T);
        }

        public static T GetEnumValue<T>(int intValue) where T : struct, IConvertible
        {
            var enumType = typeof(T);

            if (!enumType.GetTypeInfo().IsEnum)
            {
                throw new Exception("T must be an Enumeration type.");
            }

            // Enum.ToObject accepts ints that match no member.
            return (T) Enum.ToObject(enumType, intValue);
        }

        public static IEnumerable<T> GetEnumValues<T>()
        {
            return Enum.GetValues(typeof(T)).Cast<T>();
        }
    }
}
