/*
 * Returns the ResetSpoolProcessedElements setting object from SpoolManagerBase.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0365
    {
        internal static Setting<ElementId[]> Get() => SpoolManagerBase.ResetSpoolProcessedElements;
    }
}
