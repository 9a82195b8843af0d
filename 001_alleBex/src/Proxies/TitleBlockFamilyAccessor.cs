/*
 * Returns the TitleBlockFamilyName string held by the given sheet creation task.
 */
namespace alleBex
{
    internal static class TitleBlockFamilyAccessor
    {
        internal static string Invoke(SpoolManagerBase.CreateViewSheetTask task) => task.TitleBlockFamilyName;
    }
}
