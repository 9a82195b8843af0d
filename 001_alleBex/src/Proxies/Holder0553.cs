/*
 * Unwraps a nullable int, giving 0 for null. Both methods do the same.
 */
namespace alleBex
{
    internal static class Holder0553
    {
        internal static int Invoke(ref int? value) => value.GetValueOrDefault();

        internal static int Get(ref int? value) => value.GetValueOrDefault();
    }
}
