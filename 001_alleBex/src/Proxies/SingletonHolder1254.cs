/*
 * Reports whether an annotation record's IsSchedule flag is set.
 */
namespace alleBex
{
    internal static class SingletonHolder1254
    {
        internal static bool Invoke(AnnotationRecord record) => record.IsSchedule;
    }
}
