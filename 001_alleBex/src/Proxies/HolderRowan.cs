/*
 * Returns the value held in the static AnnotationRibbon.Instance member.
 */
namespace alleBex
{
    internal static class HolderRowan
    {
        internal static AnnotationRibbon Invoke() => AnnotationRibbon.Instance;
    }
}
