/*
 * Casts a configuration to HashUtilityConfigurationData, returning null when it is another
 * configuration type.
 */
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.Utilities;

namespace alleBex
{
    internal static class HashUtilityConfigCaster
    {
        internal static HashUtilityConfigurationData TryCast(ConfigurationDataBase configuration) => configuration as HashUtilityConfigurationData;
    }
}
