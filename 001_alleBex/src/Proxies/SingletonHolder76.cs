/*
 * Formats a byte with a .NET format string; for example, 10 with "X2" gives "0A".
 */
namespace alleBex
{
    internal static class SingletonHolder76
    {
        internal static string Invoke(ref byte value, string format) => value.ToString(format);
    }
}
