/*
 * Returns the static ColorizerApplier.MaterialLookup dictionary, which maps strings to ElementIds.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SharedHolder107
    {
        internal static Dictionary<string, ElementId> Call() => ColorizerApplier.MaterialLookup;
    }
}
