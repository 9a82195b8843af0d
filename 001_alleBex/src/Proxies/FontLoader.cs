/*
 * Builds a new collector that searches only the given element ids within the document.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FontLoader
    {
        internal static FilteredElementCollector Get(Document document, ICollection<ElementId> elementIds) => new FilteredElementCollector(document, elementIds);
    }
}
