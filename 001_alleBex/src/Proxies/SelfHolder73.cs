/*
 * Returns the SupportSymbol family symbol held by a seismic hanger placement command.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder73
    {
        internal static FamilySymbol Invoke(SeismicHangerPlacementCommand command) => command.SupportSymbol;
    }
}
