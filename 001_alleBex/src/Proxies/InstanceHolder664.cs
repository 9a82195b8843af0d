/*
 * Formats a double with the given format string in the current culture.
 */
namespace alleBex
{
    internal static class InstanceHolder664
    {
        internal static string Invoke(ref double value, string format) => value.ToString(format);
    }
}
