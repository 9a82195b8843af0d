/*
 * Writes the given string into the static ApplicationBase.Value248485, replacing its earlier
 * value.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class ConfigHolderO
    {
        internal static void Invoke(string value) => ApplicationBase.Value248485 = value;
    }
}
