/*
 * Writes the given string into the static ApplicationBase.Value237701, replacing its earlier
 * value.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class ConfigHolderN
    {
        internal static void Invoke(string value) => ApplicationBase.Value237701 = value;
    }
}
