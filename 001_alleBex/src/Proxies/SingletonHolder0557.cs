/*
 * Passes an updater id to the Record method of the remembered updater states and returns nothing.
 */
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SingletonHolder0557
    {
        internal static void Invoke(UpdaterStatesRememberedData updaterStates, UpdaterId updaterId) => updaterStates.Record(updaterId);
    }
}
