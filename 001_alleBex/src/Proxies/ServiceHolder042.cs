/*
 * Joins four strings in order; string.Concat treats any null argument as an empty string.
 */
namespace alleBex
{
    internal static class ServiceHolder042
    {
        internal static string Create(string first, string second, string third, string fourth) => string.Concat(first, second, third, fourth);
    }
}
