/*
 * Reads the Width of a Revit Connector; Invoke and Call return the same double.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HolderLima
    {
        internal static double Invoke(Connector connector) => connector.Width;

        internal static double Call(Connector connector) => connector.Width;
    }
}
