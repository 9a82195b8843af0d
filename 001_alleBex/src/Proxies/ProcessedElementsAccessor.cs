/*
 * Reads the ProcessedElements array from element event args.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ProcessedElementsAccessor
    {
        internal static Element[] Call(ElementEventArgs args) => args.ProcessedElements;
    }
}
