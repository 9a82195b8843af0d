/*
 * Returns the hanger placer's Adjustment as a RodState.
 */
namespace alleBex
{
    internal static class Slate
    {
        internal static RodState Invoke(HangerPlacer placer) => placer.Adjustment;
    }
}
