/*
 * Extracts the Revit document carried by a spool-changed event argument.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0906
    {
        internal static Document Invoke(SpoolManagerBase.SpoolChangedEventArgs args) => args.Document;
    }
}
