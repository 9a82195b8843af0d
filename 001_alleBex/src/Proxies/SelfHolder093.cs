/*
 * Deletes the given element ids from a Revit document and returns the ids Revit actually deleted,
 * which can include dependent elements. Call and Invoke are identical, and both need an open
 * transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder093
    {
        internal static ICollection<ElementId> Call(Document document, ICollection<ElementId> ids) => document.Delete(ids);

        internal static ICollection<ElementId> Invoke(Document document, ICollection<ElementId> ids) => document.Delete(ids);
    }
}
