/*
 * Returns the IFCVersionName9 string from the static RevitNameResources class.
 */
namespace alleBex
{
    internal static class SelfHolder48
    {
        internal static string Get() => RevitNameResources.IFCVersionName9;
    }
}
