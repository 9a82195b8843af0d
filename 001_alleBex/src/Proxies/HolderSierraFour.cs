/*
 * Reads the FamilyInstance held by a FamilyLocation; Call and Invoke return the same instance.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HolderSierraFour
    {
        internal static FamilyInstance Call(FamilyLocation location) => location.Instance;

        internal static FamilyInstance Invoke(FamilyLocation location) => location.Instance;
    }
}
