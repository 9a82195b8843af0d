/*
 * Reads the PlacementTooLowFormat string from the project's resources on each call.
 */
namespace alleBex
{
    internal static class SingletonHolder054
    {
        internal static string Invoke() => Properties.Resources.PlacementTooLowFormat;
    }
}
