/*
 * Returns the Revit Document held by the linked element wrapper, read on each call.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Tarn3
    {
        internal static Document Invoke(LinkedElementWrapper wrapper) => wrapper.Document;
    }
}
