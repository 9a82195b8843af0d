/*
 * Reads the stretch value recorded in a rod state.
 */
namespace alleBex
{
    internal static class InstanceHolder09513
    {
        internal static double Invoke(RodState state) => state.Stretch;
    }
}
