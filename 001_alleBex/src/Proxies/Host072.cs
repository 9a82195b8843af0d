/*
 * Returns the PropOverrideModeName1 string from RevitNameResources.
 */
namespace alleBex
{
    internal static class Host072
    {
        internal static string Get() => RevitNameResources.PropOverrideModeName1;
    }
}
