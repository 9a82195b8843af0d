/*
 * Ordinal substring test. Invoke and Call perform the same check, and a null part throws
 * ArgumentNullException.
 */
namespace alleBex
{
    internal static class InstanceHolder0914
    {
        internal static bool Invoke(string text, string part) => text.Contains(part);

        internal static bool Call(string text, string part) => text.Contains(part);
    }
}
