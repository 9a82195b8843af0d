/*
 * Returns the SectionCreator array held in the builder's SectionViews property.
 */
namespace alleBex
{
    internal static class SectionCreatorHolder
    {
        internal static SectionCreator[] Invoke(AnnotationBuilderBase builder) => builder.SectionViews;
    }
}
