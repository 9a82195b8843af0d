using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0447
    {
        /// <summary>
        /// Needs an open transaction in the destination document. Returns the ids of the new
        /// copies, not the source ids.
        /// </summary>
        internal static ICollection<ElementId> Invoke(Document sourceDocument, ICollection<ElementId> elementIds, Document destinationDocument, Transform transform, CopyPasteOptions options) => ElementTransformUtils.CopyElements(sourceDocument, elementIds, destinationDocument, transform, options);
    }
}
