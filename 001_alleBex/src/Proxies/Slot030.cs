/*
 * Returns the LinkedModel string from the seismic support configuration.
 */
using alleBex.Core.Revit.HangerPlacement;

namespace alleBex
{
    internal static class Slot030
    {
        internal static string Call(SeismicSupportConfigurationData configuration) => configuration.LinkedModel;
    }
}
