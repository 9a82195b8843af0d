/*
 * Writes the given string into the static ApplicationBase.Value239029, replacing its earlier
 * value.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class ConfigHolderD
    {
        internal static void Invoke(string value) => ApplicationBase.Value239029 = value;
    }
}
