/*
 * Sets the offset of one plane of a Revit PlanViewRange to the given value in internal units.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HolderDelta2
    {
        internal static void Call(PlanViewRange range, PlanViewPlane plane, double offset) => range.SetOffset(plane, offset);
    }
}
