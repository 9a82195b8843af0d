/*
 * Returns the spooling configuration's ViewTemplate flag.
 */
using alleBex.Mechanical.Revit.Spooling;

namespace alleBex
{
    internal static class Holder743
    {
        internal static bool Invoke(SpoolingConfigurationData configuration) => configuration.ViewTemplate;
    }
}
