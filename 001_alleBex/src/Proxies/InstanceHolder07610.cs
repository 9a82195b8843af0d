/*
 * Returns the UserPrompt string of a SpoolManagerBase.CreateViewSheetTask instance.
 */
namespace alleBex
{
    internal static class InstanceHolder07610
    {
        internal static string Invoke(SpoolManagerBase.CreateViewSheetTask task) => task.UserPrompt;
    }
}
