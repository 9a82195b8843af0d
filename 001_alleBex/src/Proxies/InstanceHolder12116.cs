/*
 * Reads the text of a window info value passed by reference.
 */
namespace alleBex
{
    internal static class InstanceHolder12116
    {
        internal static string GetText(ref WindowInfo window) => window.Text;
    }
}
