/*
 * Looks up an element by id in a Revit document, and the five methods are identical. GetElement
 * returns null when no element has that id, so callers must test the result.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0532
    {
        internal static Element Invoke(Document document, ElementId elementId) => document.GetElement(elementId);

        internal static Element Apply(Document document, ElementId elementId) => document.GetElement(elementId);

        internal static Element Call(Document document, ElementId elementId) => document.GetElement(elementId);

        internal static Element Get(Document document, ElementId elementId) => document.GetElement(elementId);

        internal static Element GetElement(Document document, ElementId elementId) => document.GetElement(elementId);
    }
}
