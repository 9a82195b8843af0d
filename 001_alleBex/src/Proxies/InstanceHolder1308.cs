/*
 * Returns the 3D view recorded in a view placement result.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder1308
    {
        internal static View3D Invoke(ViewPlacementResult result) => result.View;
    }
}
