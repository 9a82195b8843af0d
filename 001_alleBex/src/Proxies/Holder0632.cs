/*
 * Copies an element offset by translation and returns the ids of the new elements. The copy needs
 * an open transaction.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0632
    {
        internal static ICollection<ElementId> Invoke(Document document, ElementId elementId, XYZ translation) => ElementTransformUtils.CopyElement(document, elementId, translation);
    }
}
