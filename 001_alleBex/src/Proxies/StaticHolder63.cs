/*
 * Returns the ProjectParametersDisplayName string from the project's resources, without
 * formatting.
 */
namespace alleBex
{
    internal static class StaticHolder63
    {
        internal static string Invoke() => Properties.Resources.ProjectParametersDisplayName;
    }
}
