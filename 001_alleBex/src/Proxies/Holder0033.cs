/*
 * Reads the OriginalView stored on a hanger placement object.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0033
    {
        internal static View Get(HangerPlacementBase placement) => placement.OriginalView;
    }
}
