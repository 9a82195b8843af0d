/*
 * Both methods read the placer's VerticalOffset and return it unchanged, so either can be used.
 */
namespace alleBex
{
    internal static class SingletonHolder41
    {
        internal static double Invoke(AnnotationPlacer placer) => placer.VerticalOffset;

        internal static double Call(AnnotationPlacer placer) => placer.VerticalOffset;
    }
}
