/*
 * Returns the Revit document whose change raised a DocumentChanged event.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0525
    {
        internal static Document Invoke(DocumentChangedEventArgs args) => args.Document;
    }
}
