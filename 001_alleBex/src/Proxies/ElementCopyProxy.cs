/*
 * Copies elements from one document into another, applying a transform and copy-paste options, and
 * returns the IDs of the new elements.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementCopyProxy
    {
        internal static ICollection<ElementId> CopyElements(Document sourceDocument, ICollection<ElementId> elementIds, Document targetDocument, Transform transform, CopyPasteOptions options) => ElementTransformUtils.CopyElements(sourceDocument, elementIds, targetDocument, transform, options);
    }
}
