/*
 * Returns a family instance's location point; a non-point location throws InvalidCastException.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstancePointAccessor
    {
        internal static XYZ Call(FamilyInstance instance) => ((LocationPoint)instance.Location).Point;
    }
}
