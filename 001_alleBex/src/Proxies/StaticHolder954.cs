/*
 * Returns ExtensionResources.OpenSheetsCountFormat, read again on each call to Get.
 */
namespace alleBex
{
    internal static class StaticHolder954
    {
        internal static string Get() => ExtensionResources.OpenSheetsCountFormat;
    }
}
