/*
 * Reads which SupportedTags value an AnnotationPlacer holds as its TagType.
 */
using alleBex.Mechanical.Revit.Annotation;

namespace alleBex
{
    internal static class InstanceHolder0174
    {
        internal static SupportedTags Call(AnnotationPlacer placer) => placer.TagType;
    }
}
