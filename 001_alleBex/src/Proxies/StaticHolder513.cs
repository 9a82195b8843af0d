/*
 * Returns the NoPathFoundFormat string from the project's resources; no arguments are applied.
 */
namespace alleBex
{
    internal static class StaticHolder513
    {
        internal static string Invoke() => Properties.Resources.NoPathFoundFormat;
    }
}
