/*
 * Returns the set of family types that a FamilyManager exposes.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0837
    {
        internal static FamilyTypeSet Call(FamilyManager familyManager) => familyManager.Types;
    }
}
