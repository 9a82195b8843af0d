/*
 * Returns the SheetAssignmentMultiplePackagesCaption string from the project resources.
 */
namespace alleBex
{
    internal static class MultiplePackagesMessage
    {
        internal static string Invoke() => Properties.Resources.SheetAssignmentMultiplePackagesCaption;
    }
}
