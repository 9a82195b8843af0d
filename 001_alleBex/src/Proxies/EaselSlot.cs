/*
 * Reads the name of a family type.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class EaselSlot
    {
        internal static string Invoke(FamilyType familyType) => familyType.Name;
    }
}
