/*
 * Sets the title block family name that a create-view-sheet task uses.
 */
namespace alleBex
{
    internal static class InstanceHolder795
    {
        internal static void Invoke(SpoolManagerBase.CreateViewSheetTask task, string familyName) => task.TitleBlockFamilyName = familyName;
    }
}
