/*
 * Reads the Clashes value, a ClashTest, from a HangerPlacer.
 */
namespace alleBex
{
    internal static class SingletonHolder0538
    {
        internal static ClashTest Invoke(HangerPlacer placer) => placer.Clashes;
    }
}
