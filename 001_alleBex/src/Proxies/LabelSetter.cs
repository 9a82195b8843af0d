/*
 * Sets the Label text of an AnnotationRecord to the given string.
 */
namespace alleBex
{
    internal static class LabelSetter
    {
        internal static void Invoke(AnnotationRecord record, string label) => record.Label = label;
    }
}
