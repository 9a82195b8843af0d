/*
 * Links a line segment to a family instance by assigning its Instance property.
 */
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class Holder0276
    {
        internal static void Invoke(LineSegment segment, FamilyInstance value) => segment.Instance = value;
    }
}
