/*
 * Replaces SystemFamilyPlacement's ParameterPrefixes with the given string array.
 */
namespace alleBex
{
    internal static class Holder662
    {
        internal static void Invoke(string[] value) => SystemFamilyPlacement.ParameterPrefixes = value;
    }
}
