/*
 * Returns the SharedParametersImportErrorStart string from the project's Properties.Resources.
 */
namespace alleBex
{
    internal static class SelfHolder113
    {
        internal static string Invoke() => Properties.Resources.SharedParametersImportErrorStart;
    }
}
