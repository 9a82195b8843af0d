/*
 * Call and Invoke both return the XYZ point of a Revit LocationPoint, unchanged.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder1003
    {
        internal static XYZ Call(LocationPoint location) => location.Point;

        internal static XYZ Invoke(LocationPoint location) => location.Point;
    }
}
