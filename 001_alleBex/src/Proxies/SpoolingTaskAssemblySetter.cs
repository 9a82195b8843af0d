/*
 * Sets the Spool assembly instance on a spooling task to the given value.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SpoolingTaskAssemblySetter
    {
        internal static void Invoke(SpoolingTask task, AssemblyInstance spool) => task.Spool = spool;
    }
}
