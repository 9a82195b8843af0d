/*
 * Returns the PercentageFill value of a location configuration.
 */
using alleBex.Core.Revit.LocationArea;

namespace alleBex
{
    internal static class SessionCookie
    {
        internal static double Call(LocationConfigurationData configuration) => configuration.PercentageFill;
    }
}
