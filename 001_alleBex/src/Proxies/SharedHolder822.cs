/*
 * Invokes handler with document and args. A null handler throws NullReferenceException.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SharedHolder822
    {
        internal static void Invoke(SpoolManagerBase.SpoolChangedHandler handler, Document document, SpoolManagerBase.SpoolChangedEventArgs args) => handler(document, args);
    }
}
