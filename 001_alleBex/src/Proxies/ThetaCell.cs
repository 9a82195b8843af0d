/*
 * Returns the PreviousFamilyId element id held by the seismic hanger placement command.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ThetaCell
    {
        internal static ElementId Invoke(SeismicHangerPlacementCommand command) => command.PreviousFamilyId;
    }
}
