/*
 * Returns the string RevitNameResources.IFCVersionName8, read again on each call to Get.
 */
namespace alleBex
{
    internal static class TokenMap
    {
        internal static string Get() => RevitNameResources.IFCVersionName8;
    }
}
