/*
 * Returns the annotation specification settings of an annotation placer, and both methods read the
 * same property.
 */
using alleBex.Mechanical.Revit.Annotation;

namespace alleBex
{
    internal static class InstanceHolder1326
    {
        internal static AnnotationSpecificationBase Invoke(AnnotationPlacer placer) => placer.Settings;

        internal static AnnotationSpecificationBase Call(AnnotationPlacer placer) => placer.Settings;
    }
}
