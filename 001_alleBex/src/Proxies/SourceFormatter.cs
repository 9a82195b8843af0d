/*
 * Returns the Name of an annotation record.
 */
namespace alleBex
{
    internal static class SourceFormatter
    {
        internal static string Invoke(AnnotationRecord record) => record.Name;
    }
}
