/*
 * Returns the SheetAssignmentEmptyPackagesQuestion resource string from Properties.Resources.
 */
namespace alleBex
{
    internal static class Holder10911
    {
        internal static string Invoke() => Properties.Resources.SheetAssignmentEmptyPackagesQuestion;
    }
}
