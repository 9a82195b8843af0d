/*
 * Returns the ElevationViews array of OffsetSectionCreator held by an AnnotationBuilderBase.
 */
namespace alleBex
{
    internal static class ServiceHolder942
    {
        internal static OffsetSectionCreator[] Invoke(AnnotationBuilderBase builder) => builder.ElevationViews;
    }
}
