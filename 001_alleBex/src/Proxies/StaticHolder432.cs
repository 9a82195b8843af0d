/*
 * Returns the RotateDisplayNameFormat string from the project's resources; no arguments are
 * applied.
 */
namespace alleBex
{
    internal static class StaticHolder432
    {
        internal static string Call() => Properties.Resources.RotateDisplayNameFormat;
    }
}
