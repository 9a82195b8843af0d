/*
 * Returns the key collection of a dictionary from string to Element sequences, a view that follows
 * later dictionary changes.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HolderRadish
    {
        internal static IEnumerable<string> Call(Dictionary<string, IEnumerable<Element>> packages) => packages.Keys;
    }
}
