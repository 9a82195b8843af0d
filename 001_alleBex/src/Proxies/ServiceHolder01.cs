/*
 * Reads the IncludeHangers flag from the given spooling configuration data.
 */
using alleBex.Mechanical.Revit.Spooling;

namespace alleBex
{
    internal static class ServiceHolder01
    {
        internal static bool Invoke(SpoolingConfigurationData configuration) => configuration.IncludeHangers;
    }
}
