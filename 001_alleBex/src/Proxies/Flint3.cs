/*
 * Returns the RevitNameResources string LineScalingName2 each time it is called.
 */
namespace alleBex
{
    internal static class Flint3
    {
        internal static string Get() => RevitNameResources.LineScalingName2;
    }
}
