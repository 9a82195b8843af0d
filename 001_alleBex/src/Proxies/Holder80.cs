/*
 * Sets the annotation record's PlaceOnSheet flag.
 */
namespace alleBex
{
    internal static class Holder80
    {
        internal static void Invoke(AnnotationRecord record, bool placeOnSheet) => record.PlaceOnSheet = placeOnSheet;
    }
}
