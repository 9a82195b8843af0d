/*
 * Returns the CurrentPlaneId element id held by the planar face filter.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SentinelHolder83
    {
        internal static ElementId Invoke(PlanarFaceSelectCommand.PlanarFaceFilter filter) => filter.CurrentPlaneId;
    }
}
