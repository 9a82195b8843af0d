/*
 * Writes a detail number onto an annotation record's DetailNumber property.
 */
namespace alleBex
{
    internal static class Holder0172
    {
        internal static void Invoke(AnnotationRecord record, string detailNumber) => record.DetailNumber = detailNumber;
    }
}
