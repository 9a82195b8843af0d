/*
 * Returns the resource string Properties.Resources.SheetAssignmentPickPackagePrompt each time it
 * is called.
 */
namespace alleBex
{
    internal static class StaticHolder93
    {
        internal static string Invoke() => Properties.Resources.SheetAssignmentPickPackagePrompt;
    }
}
