/*
 * Creates an array of id sets of the given length; each slot starts null, not as an empty set.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementIdSetArrayFactory
    {
        internal static HashSet<ElementId>[] CreateArray(int length) => new HashSet<ElementId>[length];
    }
}
