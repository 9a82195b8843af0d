/*
 * Stores the given name-to-ElementId dictionary in the static ImageLookup member of
 * ColorizerApplier.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder0362
    {
        internal static void Call(Dictionary<string, ElementId> lookup) => ColorizerApplier.ImageLookup = lookup;
    }
}
