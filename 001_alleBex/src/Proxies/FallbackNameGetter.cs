/*
 * Returns the Name string of an annotation record.
 */
namespace alleBex
{
    internal static class FallbackNameGetter
    {
        internal static string Call(AnnotationRecord record) => record.Name;
    }
}
