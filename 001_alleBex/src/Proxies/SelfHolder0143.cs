/*
 * Returns the AssignLocationProjectScopeTitle string from the project's resources.
 */
namespace alleBex
{
    internal static class SelfHolder0143
    {
        internal static string Invoke() => Properties.Resources.AssignLocationProjectScopeTitle;
    }
}
