/*
 * Returns the project resource button text for sheet assignment.
 */
namespace alleBex
{
    internal static class SingletonHolder1294
    {
        internal static string Invoke() => Properties.Resources.SheetAssignmentButtonText;
    }
}
