/*
 * Returns the elements that an element event reports as processed.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementEventArgsElements
    {
        internal static Element[] Call(ElementEventArgs e) => e.ProcessedElements;
    }
}
