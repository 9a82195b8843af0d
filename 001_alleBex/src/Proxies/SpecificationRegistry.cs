using alleBex.Mechanical.Revit.Annotation;

namespace alleBex
{
    internal static class SpecificationRegistry
    {
        // Stands where the code means no user tag definition at all (the configured settings
        // apply); it is never assigned.
        internal static readonly AnnotationSpecificationBase AnnotationSpecification;
    }
}
