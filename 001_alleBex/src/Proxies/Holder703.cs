/*
 * Sets TitleBlockTypeName on the task that creates a view sheet.
 */
namespace alleBex
{
    internal static class Holder703
    {
        internal static void Invoke(SpoolManagerBase.CreateViewSheetTask task, string typeName) => task.TitleBlockTypeName = typeName;
    }
}
