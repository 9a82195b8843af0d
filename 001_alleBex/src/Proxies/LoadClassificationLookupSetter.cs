/*
 * Replaces the static LoadClassificationLookup of ColorizerApplier with the given dictionary.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LoadClassificationLookupSetter
    {
        /// <summary>
        /// The lookup is static and shared, so every reader of ColorizerApplier sees the new
        /// dictionary from then on.
        /// </summary>
        internal static void Call(Dictionary<string, ElementId> lookup) => ColorizerApplier.LoadClassificationLookup = lookup;
    }
}
