/*
 * Returns the AssignLocationKeepStaleOption string from the project's Properties.Resources.
 */
namespace alleBex
{
    internal static class SelfHolder1084
    {
        internal static string Invoke() => Properties.Resources.AssignLocationKeepStaleOption;
    }
}
