/*
 * Returns the SheetAssignmentDisplayName string from the project's Properties.Resources class.
 */
namespace alleBex
{
    internal static class SelfHolder332
    {
        internal static string Invoke() => Properties.Resources.SheetAssignmentDisplayName;
    }
}
