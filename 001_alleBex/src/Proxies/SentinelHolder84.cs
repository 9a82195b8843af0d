/*
 * Invoke and Call are the same: each returns the builder's TitleBlockTypeName string.
 */
namespace alleBex
{
    internal static class SentinelHolder84
    {
        internal static string Invoke(AnnotationBuilderBase builder) => builder.TitleBlockTypeName;

        internal static string Call(AnnotationBuilderBase builder) => builder.TitleBlockTypeName;
    }
}
