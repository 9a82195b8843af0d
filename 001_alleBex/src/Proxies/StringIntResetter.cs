/*
 * Sets the tuple held by the caller's variable back to (null, 0) through the ref.
 */
namespace alleBex
{
    internal static class StringIntResetter
    {
        internal static void ResetToDefault(ref (string, int) value) => value = default((string, int));
    }
}
