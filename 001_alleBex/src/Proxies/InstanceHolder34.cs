/*
 * Reports whether the referenced nullable integer holds a value.
 */
namespace alleBex
{
    internal static class InstanceHolder34
    {
        internal static bool Invoke(ref int? value) => value.HasValue;
    }
}
