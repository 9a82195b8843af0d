/*
 * Returns the Start location point stored in an annotation record.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Islet
    {
        internal static LocationPoint Call(AnnotationRecord record) => record.Start;
    }
}
