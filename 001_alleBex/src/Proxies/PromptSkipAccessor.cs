/*
 * Reads the DoNotPrompt flag of a create-view-sheet task.
 */
namespace alleBex
{
    internal static class PromptSkipAccessor
    {
        internal static bool Invoke(SpoolManagerBase.CreateViewSheetTask task) => task.DoNotPrompt;
    }
}
