/*
 * Returns the FamilyInstance held by the Instance property of a LineSegment.
 */
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class SelfHolder1294
    {
        internal static FamilyInstance Invoke(LineSegment segment) => segment.Instance;
    }
}
