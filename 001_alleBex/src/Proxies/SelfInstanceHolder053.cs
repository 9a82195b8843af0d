/*
 * Returns the LoadingSpoolFormat string from the project's Properties.Resources class.
 */
namespace alleBex
{
    internal static class SelfInstanceHolder053
    {
        internal static string Call() => Properties.Resources.LoadingSpoolFormat;
    }
}
