/*
 * Moves all the given elements by the same translation in one call; this needs an open
 * transaction.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PsiAnchor
    {
        internal static void Invoke(Document document, ICollection<ElementId> elementIds, XYZ translation) => ElementTransformUtils.MoveElements(document, elementIds, translation);
    }
}
