/*
 * Reads the DrivingAnnotation element of an annotation record and returns it unchanged.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder852
    {
        internal static Element Call(AnnotationRecord record) => record.DrivingAnnotation;
    }
}
