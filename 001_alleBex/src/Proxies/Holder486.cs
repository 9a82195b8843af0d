/*
 * Creates a new Revit BoundingBoxXYZ on each call, for the caller to set up.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder486
    {
        internal static BoundingBoxXYZ Invoke() => new BoundingBoxXYZ();
    }
}
