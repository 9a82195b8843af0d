/*
 * Reports whether Revit's UpdaterRegistry has the updater with this id enabled.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class UpdaterEnabledChecker
    {
        internal static bool Apply(UpdaterId updaterId) => Autodesk.Revit.DB.UpdaterRegistry.IsUpdaterEnabled(updaterId);
    }
}
