/*
 * Returns the string RevitNameResources.ExportPaperFormatName4, read again on each call to Get.
 */
namespace alleBex
{
    internal static class TrestleSlot
    {
        internal static string Get() => RevitNameResources.ExportPaperFormatName4;
    }
}
