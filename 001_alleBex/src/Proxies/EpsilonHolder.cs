/*
 * Returns the Label string of an annotation record.
 */
namespace alleBex
{
    internal static class EpsilonHolder
    {
        internal static string Call(AnnotationRecord record) => record.Label;
    }
}
