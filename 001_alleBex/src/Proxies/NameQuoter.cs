/*
 * Formats a string with three arguments through string.Format, and Invoke, Call and Get are
 * identical; for example, "{0}-{1}-{2}" with 1, 2 and 3 gives "1-2-3".
 */
namespace alleBex
{
    internal static class NameQuoter
    {
        internal static string Invoke(string format, object arg0, object arg1, object arg2) => string.Format(format, arg0, arg1, arg2);

        internal static string Call(string format, object arg0, object arg1, object arg2) => string.Format(format, arg0, arg1, arg2);

        internal static string Get(string format, object arg0, object arg1, object arg2) => string.Format(format, arg0, arg1, arg2);
    }
}
