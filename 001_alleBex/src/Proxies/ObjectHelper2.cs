/*
 * Unboxes a value to double?, giving null when it is not a boxed double; a boxed int, for example,
 * yields null.
 */
namespace alleBex
{
    internal static class ObjectHelper2
    {
        internal static double? Resolve(object value) => value as double?;
    }
}
