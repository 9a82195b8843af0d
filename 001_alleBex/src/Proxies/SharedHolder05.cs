/*
 * Joins four strings with string.Concat, which treats a null argument as empty.
 */
namespace alleBex
{
    internal static class SharedHolder05
    {
        /// <summary>
        /// Example: ("a", null, "b", "c") gives "abc". Invoke, Call and Get behave identically.
        /// </summary>
        internal static string Invoke(string first, string second, string third, string fourth) => string.Concat(first, second, third, fourth);

        internal static string Call(string first, string second, string third, string fourth) => string.Concat(first, second, third, fourth);

        internal static string Get(string first, string second, string third, string fourth) => string.Concat(first, second, third, fourth);
    }
}
