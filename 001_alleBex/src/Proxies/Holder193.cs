/*
 * Returns the spooling task's Spool, a Revit AssemblyInstance.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder193
    {
        internal static AssemblyInstance Invoke(SpoolingTask task) => task.Spool;
    }
}
