/*
 * Returns the RodLength of a RodState.
 */
namespace alleBex
{
    internal static class Slot0972
    {
        internal static double Invoke(RodState state) => state.RodLength;
    }
}
