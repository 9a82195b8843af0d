/*
 * Returns the MEP model of a Revit family instance.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0682
    {
        internal static MEPModel Call(FamilyInstance instance) => instance.MEPModel;
    }
}
