/*
 * Reports whether an annotation record asks for a view to be created.
 */
namespace alleBex
{
    internal static class InstanceHolder335
    {
        internal static bool Invoke(AnnotationRecord record) => record.CreateView;
    }
}
