/*
 * Reports whether a nullable bool passed by reference holds a value; Call and Invoke match.
 */
namespace alleBex
{
    internal static class HolderDT
    {
        internal static bool Call(ref bool? value) => value.HasValue;

        internal static bool Invoke(ref bool? value) => value.HasValue;
    }
}
