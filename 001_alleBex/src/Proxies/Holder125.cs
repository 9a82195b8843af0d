/*
 * Unwraps a nullable Phase6 and gives default(Phase6) when it has no value.
 */
namespace alleBex
{
    internal static class Holder125
    {
        internal static Phase6 Invoke(ref Phase6? value) => value.GetValueOrDefault();
    }
}
