/*
 * Returns the assembly id carried by spool changed event args; Invoke and Get are identical.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ArgsAssemblyIdAccessor
    {
        internal static ElementId Invoke(SpoolManagerBase.SpoolChangedEventArgs args) => args.AssemblyId;

        internal static ElementId Get(SpoolManagerBase.SpoolChangedEventArgs args) => args.AssemblyId;
    }
}
