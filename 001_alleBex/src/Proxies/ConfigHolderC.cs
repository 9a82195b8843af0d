/*
 * Writes the given string into the static ApplicationBase.Value238577, replacing its earlier
 * value.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class ConfigHolderC
    {
        internal static void Invoke(string value) => ApplicationBase.Value238577 = value;
    }
}
