/*
 * Returns the Revit element held in the linked element wrapper's ElementValue.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder496
    {
        internal static Element Invoke(LinkedElementWrapper wrapper) => wrapper.ElementValue;
    }
}
