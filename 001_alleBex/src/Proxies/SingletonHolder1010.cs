/*
 * Turns one character into a one-character string; the ref argument is only read.
 */
namespace alleBex
{
    internal static class SingletonHolder1010
    {
        internal static string Get(ref char value) => value.ToString();
    }
}
