/*
 * Sets a sheet creation task's SpoolNumber to the given assembly name.
 */
namespace alleBex
{
    internal static class ViewSheetTaskHolder
    {
        internal static void Invoke(SpoolManagerBase.CreateViewSheetTask task, string assemblyName) => task.SpoolNumber = assemblyName;
    }
}
