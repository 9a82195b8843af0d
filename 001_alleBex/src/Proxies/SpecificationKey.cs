/*
 * Returns the TagType of an annotation specification as a SupportedTags value.
 */
using alleBex.Mechanical.Revit.Annotation;

namespace alleBex
{
    internal static class SpecificationKey
    {
        internal static SupportedTags Invoke(AnnotationSpecificationData specification) => specification.TagType;
    }
}
