/*
 * Reads whether an annotation record is flagged for placement on a sheet.
 */
namespace alleBex
{
    internal static class DefaultFlagReader
    {
        internal static bool Invoke(AnnotationRecord record) => record.PlaceOnSheet;
    }
}
