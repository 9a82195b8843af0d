/*
 * Copies the given elements within the same document, shifted by the translation vector, and
 * returns the ids of the new copies; this needs an open transaction.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder10512
    {
        internal static ICollection<ElementId> Invoke(Document document, ICollection<ElementId> elementIds, XYZ translation) => ElementTransformUtils.CopyElements(document, elementIds, translation);
    }
}
