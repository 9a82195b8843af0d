/*
 * Unwraps a nullable bool passed by reference, so a null value yields false.
 */
namespace alleBex
{
    internal static class Slot0232
    {
        internal static bool Invoke(ref bool? value) => value.GetValueOrDefault();
    }
}
