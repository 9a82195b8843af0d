/*
 * Reports whether an annotation placer repeats its warnings.
 */
namespace alleBex
{
    internal static class InstanceHolder265
    {
        internal static bool Call(AnnotationPlacer placer) => placer.RepeatWarnings;
    }
}
