/*
 * Assigns the given object to PowerShellIntegration.UserPromptValues and returns nothing.
 */
namespace alleBex
{
    internal static class SingletonHolder0114
    {
        internal static void Get(object values) => PowerShellIntegration.UserPromptValues = values;
    }
}
