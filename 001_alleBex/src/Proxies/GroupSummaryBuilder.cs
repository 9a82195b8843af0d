/*
 * Returns the RotationFromSpoolsQuestion string from the project's resources.
 */
namespace alleBex
{
    internal static class GroupSummaryBuilder
    {
        internal static string Build() => Properties.Resources.RotationFromSpoolsQuestion;
    }
}
