/*
 * Returns the hanger element held by a hanger placement.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder21
    {
        internal static Element Get(HangerPlacementBase placement) => placement.Hanger;
    }
}
