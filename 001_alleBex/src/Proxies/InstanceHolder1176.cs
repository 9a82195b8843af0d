/*
 * Enables the Revit updater with the given id through the global UpdaterRegistry.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder1176
    {
        internal static void Apply(UpdaterId updaterId) => Autodesk.Revit.DB.UpdaterRegistry.EnableUpdater(updaterId);
    }
}
