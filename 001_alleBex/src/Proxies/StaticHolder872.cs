/*
 * Replaces the static AvailableAngleSelections array of AngleSelectionCommand with the given
 * array.
 */
namespace alleBex
{
    internal static class StaticHolder872
    {
        internal static void Invoke(string[] value) => AngleSelectionCommand.AvailableAngleSelections = value;
    }
}
