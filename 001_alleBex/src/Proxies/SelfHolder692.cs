/*
 * Returns the string array held in AngleSelectionCommand.AvailableAngleSelections.
 */
namespace alleBex
{
    internal static class SelfHolder692
    {
        internal static string[] GetValue() => AngleSelectionCommand.AvailableAngleSelections;
    }
}
