/*
 * Casts an element to FlexPipe, yielding null when it is another type.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Plumbing;

namespace alleBex
{
    internal static class FlexPipeAs
    {
        internal static FlexPipe AsFlexPipe(Element element) => element as FlexPipe;
    }
}
