/*
 * Returns the level id that a plan view range uses for the given plane.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder1137
    {
        internal static ElementId Call(PlanViewRange range, PlanViewPlane plane) => range.GetLevelId(plane);
    }
}
