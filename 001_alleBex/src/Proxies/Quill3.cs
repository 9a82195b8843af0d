/*
 * Reads the NominalWidth value of an OpaqueCollection.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Quill3
    {
        internal static double Invoke(OpaqueCollection collection) => collection.NominalWidth;
    }
}
