/*
 * Both methods test whether an id collection holds the given id through the collection's own
 * Contains, so equality follows that collection.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementIdCollections
    {
        internal static bool Invoke(ICollection<ElementId> ids, ElementId id) => ids.Contains(id);

        internal static bool Contains(ICollection<ElementId> ids, ElementId id) => ids.Contains(id);
    }
}
