/*
 * Appends a sequence to a list in order; a null sequence throws ArgumentNullException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class CollectionWriter
    {
        internal static void Apply<T>(List<T> list, IEnumerable<T> items) => list.AddRange(items);
    }
}
