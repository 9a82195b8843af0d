/*
 * Returns the workset id's underlying integer through IntegerValue.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SentinelHolder1142
    {
        internal static int Invoke(WorksetId id) => id.IntegerValue;
    }
}
