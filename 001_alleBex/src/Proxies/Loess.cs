/*
 * Returns the AssignLocationDisplayNameFormat string from the project's resources.
 */
namespace alleBex
{
    internal static class Loess
    {
        internal static string Invoke() => Properties.Resources.AssignLocationDisplayNameFormat;
    }
}
