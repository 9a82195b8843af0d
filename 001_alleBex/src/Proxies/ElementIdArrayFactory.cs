/*
 * Creates an element id array of the given length with every slot null.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementIdArrayFactory
    {
        internal static ElementId[] CreateElementIdArray(int length) => new ElementId[length];
    }
}
