/*
 * Sets the caller's nullable int to default, which for int? is null.
 */
namespace alleBex
{
    internal static class NullableIntResetter
    {
        internal static void ResetToDefault(ref int? value) => value = default;
    }
}
