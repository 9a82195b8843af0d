/*
 * Reports whether the configuration data is user-specific, from its IsUserSpecific flag.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SingletonHolder642
    {
        internal static bool Invoke(ConfigurationDataBase configuration) => configuration.IsUserSpecific;
    }
}
