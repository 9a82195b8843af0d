/*
 * Records an updater id in the remembered updater states data by calling its Record method.
 */
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class InstanceHolder1317
    {
        internal static void Invoke(UpdaterStatesRememberedData updaterStates, UpdaterId updaterId) => updaterStates.Record(updaterId);
    }
}
