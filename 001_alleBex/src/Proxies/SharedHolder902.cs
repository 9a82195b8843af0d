/*
 * Returns the SheetAssignmentMultiplePackagesMessage string from Properties.Resources.
 */
namespace alleBex
{
    internal static class SharedHolder902
    {
        internal static string Invoke() => Properties.Resources.SheetAssignmentMultiplePackagesMessage;
    }
}
