/*
 * Sets the CreateView flag on an annotation record to the given value.
 */
namespace alleBex
{
    internal static class SortDescriptorCache
    {
        internal static void Invoke(AnnotationRecord record, bool createView) => record.CreateView = createView;
    }
}
