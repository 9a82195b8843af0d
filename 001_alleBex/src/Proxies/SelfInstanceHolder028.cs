/*
 * Returns the IFCVersionName10 string from the static RevitNameResources class.
 */
namespace alleBex
{
    internal static class SelfInstanceHolder028
    {
        internal static string Get() => RevitNameResources.IFCVersionName10;
    }
}
