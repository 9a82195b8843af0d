/*
 * Reports whether the caller's nullable Phase6 currently holds a value.
 */
namespace alleBex
{
    internal static class NullableScopeHasValue
    {
        internal static bool Invoke(ref Phase6? value) => value.HasValue;
    }
}
