/*
 * Joins three strings in order. The five methods have identical bodies, so any of them can be
 * called in place of another.
 */
namespace alleBex
{
    internal static class SingletonHolder055
    {
        /// <summary>
        /// String.Concat treats a null argument as empty, so ("a", null, "c") yields "ac".
        /// </summary>
        internal static string Call(string first, string second, string third) => string.Concat(first, second, third);

        internal static string Create(string first, string second, string third) => string.Concat(first, second, third);

        internal static string Get(string first, string second, string third) => string.Concat(first, second, third);

        internal static string Invoke(string first, string second, string third) => string.Concat(first, second, third);

        internal static string Concat(string first, string second, string third) => string.Concat(first, second, third);
    }
}
