/*
 * Saves the current orientation of a 3D view and locks it.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ChiVault
    {
        internal static void Call(View3D view) => view.SaveOrientationAndLock();
    }
}
