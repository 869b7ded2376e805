/*
 * Maps a device type id and a numeric share control level to names from the matching control-level
 * enum. WineCooler uses CoolerShareControlLevel and SmartSousVide uses SousVideShareControlLevel,
 * while other device types get an empty string or null. Names take the form
 * Namespace.EnumType.Member, both for a single level and in whole-enum dictionaries keyed by the
 * underlying int.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using SolviRo.Enums;

namespace SolviRo.Utility
{
    public static class DeviceControlLevelResolver
    {
        /// <summary>
        /// The level is converted without checking that it exists. For an undefined value, ToString
        /// gives the number, so the result ends in digits, e.g. ".7".
        /// </summary>
        public static string GetControlRights(int deviceTypeId, int controlLevel)
        {
            if (deviceTypeId == (int)GalnotoDeviceType.WineCooler)
            {
                return $"{ GetCoolerControlRightLevel(controlLevel).GetType().Namespace}" +
                               $".{GetCoolerControlRightLevel(controlLevel).GetType().Name}" +
                               $".{GetCoolerControlRightLevel(controlLevel).ToString()}";
            }
            else if (deviceTypeId == (int)GalnotoDeviceType.SmartSousVide)
            {
                return $"{ GetSousVideControlRightLevel(controlLevel).GetType().Namespace}" +
                               $".{GetSousVideControlRightLevel(controlLevel).GetType().Name}" +
                               $".{GetSousVideControlRightLevel(controlLevel).ToString()}";
            }
            // Unsupported device types get an empty string instead of an exception.
            return string.Empty;
        }

        public static Type GetEnumByDeviceTypeId(int deviceTypeId)
        {
            if (deviceTypeId == (int)GalnotoDeviceType.WineCooler)
            {
                return typeof(CoolerShareControlLevel);
            }
            else if (deviceTypeId == (int)GalnotoDeviceType.SmartSousVide)
            {
                return typeof(SousVideShareControlLevel);
            }
            // Returns null, not an exception, for unsupported device types.
            return null;
        }

        public static Dictionary<int, string> GetMappingByDeviceTypeId(int deviceTypeId)
        {
            if (deviceTypeId == (int)GalnotoDeviceType.WineCooler)
            {
                return EnumDictionaryFullNamespace<CoolerShareControlLevel>();
            }
            else if (deviceTypeId == (int)GalnotoDeviceType.SmartSousVide)
            {
                return EnumDictionaryFullNamespace<SousVideShareControlLevel>();
            }
            return null;
        }


        /// <summary>
        /// Drops every entry whose key is zero or negative. For an unsupported device type the
        /// mapping is null, and Where throws ArgumentNullException, which the catch rethrows
        /// unchanged.
        /// </summary>
        public static Dictionary<int, string> GetMappingByDeviceTypeIdForUI(int deviceTypeId)
        {
            try
            {
                var dict = GetMappingByDeviceTypeId(deviceTypeId);
                return dict.Where(x => x.Key > 0).ToDictionary(x => x.Key, x => x.Value);
            }
            catch (Exception)
            {
                throw;
            }
        }

        private static Dictionary<int, string> EnumDictionary<T>()
        {
            if (!typeof(T).GetTypeInfo().IsEnum) throw new ArgumentException("Type must be an enum");
            return Enum.GetValues(typeof(T)).Cast<T>().ToDictionary(t => (int)(object)t, t => t.ToString());
        }

        private static Dictionary<int, string> EnumDictionaryFullNamespace<T>()
        {
            if (!typeof(T).GetTypeInfo().IsEnum) throw new ArgumentException("Type must be an enum");
            // (int)(object)t unboxes, so it throws InvalidCastException unless the enum's
            // underlying type is int. Members that share a value make ToDictionary throw on the
            // duplicate key.
            return Enum.GetValues(typeof(T)).Cast<T>().ToDictionary(t => (int)(object)t, 
                t => $"{ t.GetType().Namespace}" +
                     $".{t.GetType().Name}" +
                     $".{t.ToString()}");
        }

        /// <summary>
        /// Uses EnumHelper's int overload, which converts without checking that the level is
        /// defined.
        /// </summary>
        private static CoolerShareControlLevel GetCoolerControlRightLevel(int controlLevel)
        {
            return EnumHelper.GetEnumValue<CoolerShareControlLevel>(controlLevel);
        }

        private static SousVideShareControlLevel GetSousVideControlRightLevel(int controlLevel)
        {
            return EnumHelper.GetEnumValue<SousVideShareControlLevel>(controlLevel);
        }
    }
}
