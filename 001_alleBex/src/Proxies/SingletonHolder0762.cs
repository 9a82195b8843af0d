/*
 * Reads the rod length stored in a rod state.
 */
namespace alleBex
{
    internal static class SingletonHolder0762
    {
        internal static double Invoke(RodState state) => state.RodLength;
    }
}
