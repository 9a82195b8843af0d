/*
 * Replaces every occurrence of one substring with another; Invoke and Call are identical.
 */
namespace alleBex
{
    internal static class SelfHolder0503
    {
        /// <summary>
        /// Matching is ordinal and case-sensitive: "a-b-c" with "-" and "_" gives "a_b_c". An empty
        /// oldValue throws ArgumentException.
        /// </summary>
        internal static string Invoke(string text, string oldValue, string newValue) => text.Replace(oldValue, newValue);

        internal static string Call(string text, string oldValue, string newValue) => text.Replace(oldValue, newValue);
    }
}
