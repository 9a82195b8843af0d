/*
 * Returns the IDs of all FamilySymbol types that belong to the family.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder465
    {
        internal static ISet<ElementId> Invoke(Family family) => family.GetFamilySymbolIds();
    }
}
