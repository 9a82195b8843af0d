/*
 * Invoke and Call both return the LeaderLength of the given AnnotationPlacer unchanged.
 */
namespace alleBex
{
    internal static class SelfHolder74
    {
        internal static double Invoke(AnnotationPlacer placer) => placer.LeaderLength;

        internal static double Call(AnnotationPlacer placer) => placer.LeaderLength;
    }
}
