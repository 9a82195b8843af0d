/*
 * Joins two strings; all six methods call string.Concat, which treats a null argument as an empty
 * string.
 */
namespace alleBex
{
    internal static class Canyon3
    {
        /// <summary>
        /// For example, Concat("Pipe", null) gives "Pipe", and two null arguments give an empty
        /// string.
        /// </summary>
        internal static string Call(string first, string second) => string.Concat(first, second);

        internal static string Invoke(string first, string second) => string.Concat(first, second);

        internal static string InvokeStatic(string first, string second) => string.Concat(first, second);

        internal static string Concat(string first, string second) => string.Concat(first, second);

        internal static string Create(string first, string second) => string.Concat(first, second);

        internal static string Get(string first, string second) => string.Concat(first, second);
    }
}
