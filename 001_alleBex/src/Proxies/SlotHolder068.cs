/*
 * Asks Revit's UpdaterRegistry whether an updater with the given id is registered.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SlotHolder068
    {
        internal static bool Apply(UpdaterId updaterId) => Autodesk.Revit.DB.UpdaterRegistry.IsUpdaterRegistered(updaterId);
    }
}
