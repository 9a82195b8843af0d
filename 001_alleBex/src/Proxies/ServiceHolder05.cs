/*
 * Reports whether the nullable rod-length tuple passed by ref holds a value.
 */
namespace alleBex
{
    internal static class ServiceHolder05
    {
        internal static bool Get(ref (double allowedLength, bool isSingleRod)? value) => value.HasValue;
    }
}
