/*
 * Joins the array items into one string, with null items counted as empty. For example, {"a",
 * null, "b"} gives "ab".
 */
namespace alleBex
{
    internal static class InstanceHolder06411
    {
        internal static string Apply(string[] values) => string.Concat(values);

        internal static string Get(string[] values) => string.Concat(values);
    }
}
