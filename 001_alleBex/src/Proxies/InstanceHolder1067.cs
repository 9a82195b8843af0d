/*
 * Reads the refresh-sheets question text for sheet assignment from the resources.
 */
namespace alleBex
{
    internal static class InstanceHolder1067
    {
        internal static string Invoke() => Properties.Resources.SheetAssignmentRefreshSheetsQuestion;
    }
}
