/*
 * Creates an XYZ array of the given length, with every entry null.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class XYZArrayFactory
    {
        internal static XYZ[] CreateArray(int length) => new XYZ[length];
    }
}
