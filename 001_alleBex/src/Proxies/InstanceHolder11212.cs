/*
 * Returns an annotation builder's title block family name; Invoke and Call perform the same read.
 */
namespace alleBex
{
    internal static class InstanceHolder11212
    {
        internal static string Invoke(AnnotationBuilderBase builder) => builder.TitleBlockFamilyName;

        internal static string Call(AnnotationBuilderBase builder) => builder.TitleBlockFamilyName;
    }
}
