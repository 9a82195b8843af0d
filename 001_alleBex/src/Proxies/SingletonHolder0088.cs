/*
 * Returns the AnnotationFamilyType string stored on the given annotation specification.
 */
using alleBex.Mechanical.Revit.Annotation;

namespace alleBex
{
    internal static class SingletonHolder0088
    {
        internal static string Invoke(AnnotationSpecificationBase settings) => settings.AnnotationFamilyType;
    }
}
