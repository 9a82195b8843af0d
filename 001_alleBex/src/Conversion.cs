using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace alleBex
{
    /// <summary>
    /// Conversions between enumerations and their display texts.
    /// </summary>
    internal static class Conversion
    {
        /// <summary>
        /// The display text of every member of the enumeration, by member name: its Description
        /// attribute, or the name itself when it has none.
        /// </summary>
        internal static Dictionary<string, string> GetDescriptions<TEnum>() where TEnum : struct, Enum
        {
            Dictionary<string, string> descriptions = new Dictionary<string, string>();
            foreach (FieldInfo field in typeof(TEnum).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                DescriptionAttribute attribute = field.GetCustomAttribute<DescriptionAttribute>();
                descriptions[field.Name] = attribute?.Description ?? field.Name;
            }
            return descriptions;
        }
    }
}
