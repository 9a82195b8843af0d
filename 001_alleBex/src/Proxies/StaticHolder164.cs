/*
 * Returns the AboutDisplayName string from the project's resources, without formatting.
 */
namespace alleBex
{
    internal static class StaticHolder164
    {
        internal static string Invoke() => Properties.Resources.AboutDisplayName;
    }
}
