/*
 * Returns the Revit document held by a hanger placement.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder1085
    {
        internal static Document Get(HangerPlacementBase placement) => placement.Document;
    }
}
