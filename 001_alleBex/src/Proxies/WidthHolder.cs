/*
 * Returns the Width of a Revit connector.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class WidthHolder
    {
        internal static double Call(Connector connector) => connector.Width;
    }
}
