/*
 * Casts an element to FlexDuct, yielding null when it is another type.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;

namespace alleBex
{
    internal static class FlexDuctCaster
    {
        internal static FlexDuct AsFlexDuct(Element element) => element as FlexDuct;
    }
}
