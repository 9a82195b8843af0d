/*
 * Invoke and Call both return the HorizontalOffset of the given AnnotationPlacer unchanged.
 */
namespace alleBex
{
    internal static class SelfInstanceHolder75
    {
        internal static double Invoke(AnnotationPlacer placer) => placer.HorizontalOffset;

        internal static double Call(AnnotationPlacer placer) => placer.HorizontalOffset;
    }
}
