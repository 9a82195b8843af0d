/*
 * Returns the SharedParametersFileMissing string from the project resources.
 */
namespace alleBex
{
    internal static class MissingFileTextHolder
    {
        internal static string Invoke() => Properties.Resources.SharedParametersFileMissing;
    }
}
