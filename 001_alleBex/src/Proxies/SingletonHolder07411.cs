/*
 * Mirrors the given elements of a document across a plane, with mirrorCopies passed through, and
 * returns the ids that ElementTransformUtils reports.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder07411
    {
        internal static IList<ElementId> Invoke(Document document, ICollection<ElementId> elementIds, Plane plane, bool mirrorCopies) => ElementTransformUtils.MirrorElements(document, elementIds, plane, mirrorCopies);
    }
}
