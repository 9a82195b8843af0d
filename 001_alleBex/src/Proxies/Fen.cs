/*
 * Returns the service type text of annotation specification data.
 */
using alleBex.Mechanical.Revit.Annotation;

namespace alleBex
{
    internal static class Fen
    {
        internal static string Invoke(AnnotationSpecificationData specification) => specification.ServiceType;
    }
}
