/*
 * Overwrites the caller's SleeveGeometry variable with the type's default value, through the ref
 * parameter.
 */
namespace alleBex
{
    internal static class ResettableReset
    {
        internal static void Reset(ref SleeveGeometry geometry) => geometry = default;
    }
}
