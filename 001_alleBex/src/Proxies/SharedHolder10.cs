/*
 * Makes familyType the current type of the family manager. Parameter values read or set through
 * that manager then apply to it.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SharedHolder10
    {
        internal static void Invoke(FamilyManager familyManager, FamilyType familyType) => familyManager.CurrentType = familyType;
    }
}
