/*
 * Sets an AnnotationRecord's DrivingAnnotation to the given AnnotationSymbol.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder0913
    {
        internal static void Invoke(AnnotationRecord record, AnnotationSymbol symbol) => record.DrivingAnnotation = symbol;
    }
}
