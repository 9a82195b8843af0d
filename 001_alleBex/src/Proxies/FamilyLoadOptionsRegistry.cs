using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FamilyLoadOptionsRegistry
    {
        // The load options the add-in hands to Revit when it loads a family.
        internal static readonly IFamilyLoadOptions FamilyLoadOptions = new FamilyLoadOptions();
    }
}
