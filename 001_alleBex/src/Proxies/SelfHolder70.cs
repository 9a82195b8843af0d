/*
 * Returns the LoadingPackagesFormat string from the project's Properties.Resources class.
 */
namespace alleBex
{
    internal static class SelfHolder70
    {
        internal static string Call() => Properties.Resources.LoadingPackagesFormat;
    }
}
