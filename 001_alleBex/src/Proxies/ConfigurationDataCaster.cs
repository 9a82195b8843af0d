/*
 * Returns the object as ConfigurationDataBase, or null when it is null or of another type.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class ConfigurationDataCaster
    {
        internal static ConfigurationDataBase Cast(object value) => value as ConfigurationDataBase;
    }
}
