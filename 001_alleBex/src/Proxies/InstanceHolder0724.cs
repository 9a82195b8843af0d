/*
 * Returns the AssignLocationStalePrompt string from Properties.Resources as a plain string.
 */
namespace alleBex
{
    internal static class InstanceHolder0724
    {
        internal static string Invoke() => Properties.Resources.AssignLocationStalePrompt;
    }
}
