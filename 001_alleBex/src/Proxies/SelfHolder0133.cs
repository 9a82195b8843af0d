/*
 * Returns the SharedParametersImportErrorEnd string from the project's resources.
 */
namespace alleBex
{
    internal static class SelfHolder0133
    {
        internal static string Invoke() => Properties.Resources.SharedParametersImportErrorEnd;
    }
}
