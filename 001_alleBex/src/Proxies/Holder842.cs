/*
 * Joins the values with the separator between them, and treats null entries as empty text. For
 * example, "," with ["a", "b"] gives "a,b".
 */
namespace alleBex
{
    internal static class Holder842
    {
        internal static string Invoke(string separator, string[] values) => string.Join(separator, values);
    }
}
