/*
 * Writes the given string into the static ApplicationBase.Value244390, replacing its earlier
 * value.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class ConfigHolderK
    {
        internal static void Invoke(string value) => ApplicationBase.Value244390 = value;
    }
}
