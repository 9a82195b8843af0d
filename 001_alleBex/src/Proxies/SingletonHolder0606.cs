/*
 * Reads the package data, a SheetInfo, from a prefab package view sheet task. Invoke and Get are
 * identical.
 */
namespace alleBex
{
    internal static class SingletonHolder0606
    {
        internal static SheetInfo Invoke(SpoolManagerBase.PreFabPackageViewSheetTask task) => task.PackageData;

        internal static SheetInfo Get(SpoolManagerBase.PreFabPackageViewSheetTask task) => task.PackageData;
    }
}
