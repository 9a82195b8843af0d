/*
 * Returns the AssignLocationClearStaleOption string from Properties.Resources.
 */
namespace alleBex
{
    internal static class SharedHolder30
    {
        internal static string Invoke() => Properties.Resources.AssignLocationClearStaleOption;
    }
}
