/*
 * Unwraps a nullable bool passed by reference, giving false when it has no value. Call and Invoke
 * are identical.
 */
namespace alleBex
{
    internal static class InstanceHolder08813
    {
        internal static bool Call(ref bool? value) => value.GetValueOrDefault();

        internal static bool Invoke(ref bool? value) => value.GetValueOrDefault();
    }
}
