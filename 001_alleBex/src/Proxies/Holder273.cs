/*
 * Returns the run layout's Direction vector as a Revit XYZ.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder273
    {
        internal static XYZ Invoke(RunLayout layout) => layout.Direction;
    }
}
