/*
 * Writes the given title onto an annotation record's Title.
 */
namespace alleBex
{
    internal static class DescriptionSetter
    {
        internal static void Invoke(AnnotationRecord record, string title) => record.Title = title;
    }
}
