/*
 * Reads the End location point of an AnnotationRecord and returns it.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder984
    {
        internal static LocationPoint Call(AnnotationRecord record) => record.End;
    }
}
