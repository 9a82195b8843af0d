/*
 * Returns the resource text AssignLocationProjectScopeMessage on each call.
 */
namespace alleBex
{
    internal static class ProjectScopeMessage
    {
        internal static string Invoke() => Properties.Resources.AssignLocationProjectScopeMessage;
    }
}
