/*
 * Returns the SheetAssignmentPickElementsPrompt string from the project's Properties.Resources.
 */
namespace alleBex
{
    internal static class SelfHolder1104
    {
        internal static string Invoke() => Properties.Resources.SheetAssignmentPickElementsPrompt;
    }
}
