/*
 * Returns the TitleBlockTypeName recorded on a CreateViewSheetTask of SpoolManagerBase.
 */
namespace alleBex
{
    internal static class JigSaw
    {
        internal static string Invoke(SpoolManagerBase.CreateViewSheetTask task) => task.TitleBlockTypeName;
    }
}
