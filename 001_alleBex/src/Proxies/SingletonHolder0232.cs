/*
 * Returns the ProjectParametersButtonText string resource unchanged.
 */
namespace alleBex
{
    internal static class SingletonHolder0232
    {
        internal static string Invoke() => Properties.Resources.ProjectParametersButtonText;
    }
}
