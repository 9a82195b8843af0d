/*
 * Returns the RevitNameResources string LineScalingName1 as stored, with no formatting.
 */
namespace alleBex
{
    internal static class StaticHolder253
    {
        internal static string Get() => RevitNameResources.LineScalingName1;
    }
}
