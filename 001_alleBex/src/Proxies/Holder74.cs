/*
 * Replaces ColorizerApplier's MaterialLookup with the given dictionary from strings to ElementIds.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder74
    {
        internal static void Call(Dictionary<string, ElementId> lookup) => ColorizerApplier.MaterialLookup = lookup;
    }
}
