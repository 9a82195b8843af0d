/*
 * Returns the string key of a group of family symbols.
 */
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Slot0282
    {
        internal static string Invoke(IGrouping<string, FamilySymbol> group) => group.Key;
    }
}
