/*
 * Asks Revit's UpdaterRegistry to disable the updater with the given id.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder0722
    {
        internal static void Apply(UpdaterId updaterId) => Autodesk.Revit.DB.UpdaterRegistry.DisableUpdater(updaterId);
    }
}
