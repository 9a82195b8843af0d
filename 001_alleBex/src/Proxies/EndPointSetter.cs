/*
 * Sets an annotation record's End to the given location point.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class EndPointSetter
    {
        internal static void Invoke(AnnotationRecord record, LocationPoint end) => record.End = end;
    }
}
