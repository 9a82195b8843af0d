/*
 * Both methods return the line's Origin point as a Revit XYZ.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder87
    {
        internal static XYZ Invoke(Line line) => line.Origin;

        internal static XYZ Call(Line line) => line.Origin;
    }
}
