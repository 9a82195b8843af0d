/*
 * Sets the PackageData of a PreFabPackageViewSheetTask to the given SheetInfo.
 */
namespace alleBex
{
    internal static class SelfHolder124
    {
        internal static void Call(SpoolManagerBase.PreFabPackageViewSheetTask task, SheetInfo sheet) => task.PackageData = sheet;
    }
}
