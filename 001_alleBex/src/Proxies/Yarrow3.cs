/*
 * Returns the Title of an annotation record; Call and Invoke do the same.
 */
namespace alleBex
{
    internal static class Yarrow3
    {
        internal static string Call(AnnotationRecord record) => record.Title;

        internal static string Invoke(AnnotationRecord record) => record.Title;
    }
}
