/*
 * Holds an element that is always null, since this class never assigns it.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementHolder
    {
        internal static readonly Element CurrentElement;
    }
}
