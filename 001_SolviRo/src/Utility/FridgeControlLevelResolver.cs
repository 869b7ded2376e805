/*
 * Same resolver pattern as DeviceControlLevelResolver, fixed to FoodManagerFridgeControlLevel,
 * except that GetControlRights returns the enum value itself, not a name string. Mapping values
 * are Namespace.Type.Member strings keyed by the underlying int.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using SolviRo.Enums;

namespace SolviRo.Utility
{
    public static class FridgeControlLevelResolver
    {
        public static FoodManagerFridgeControlLevel GetControlRights(int controlLevel)
        {
            // Undefined levels are not rejected; they come back as unnamed enum values.
            return GetEnumByControlLevel(controlLevel);
        }

        public static Dictionary<int, string> GetMapping()
        {
            return EnumDictionaryFullNamespace<FoodManagerFridgeControlLevel>();
        }

        public static Dictionary<int, string> GetMappingForUI()
        {
            var dict = GetMapping();
            // Keeps only keys above zero, so zero-valued and negative members are left out of the
            // UI list.
            return dict.Where(x => x.Key > 0).ToDictionary(x => x.Key, x => x.Value);
        }

        private static Dictionary<int, string> EnumDictionary<T>()
        {
            if (!typeof(T).GetTypeInfo().IsEnum) throw new ArgumentException("Type must be an enum");
            return Enum.GetValues(typeof(T)).Cast<T>().ToDictionary(t => (int)(object)t, t => t.ToString());
        }

        private static Dictionary<int, string> EnumDictionaryFullNamespace<T>()
        {
            if (!typeof(T).GetTypeInfo().IsEnum) throw new ArgumentException("Type must be an enum");
            // Throws InvalidCastException unless the underlying type is int, and ArgumentException
            // when members share a value.
            return Enum.GetValues(typeof(T)).Cast<T>().ToDictionary(t => (int)(object)t,
                t => $"{ t.GetType().Namespace}" +
                     $".{t.GetType().Name}" +
                     $".{t.ToString()}");
        }

        private static FoodManagerFridgeControlLevel GetEnumByControlLevel(int controlLevel)
        {
            return EnumHelper.GetEnumValue<FoodManagerFridgeControlLevel>(controlLevel);
        }
    }
}
