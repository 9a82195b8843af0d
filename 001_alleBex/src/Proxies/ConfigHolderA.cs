/*
 * Writes the given string into the static ApplicationBase.Value238263, replacing its earlier
 * value.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class ConfigHolderA
    {
        internal static void Invoke(string value) => ApplicationBase.Value238263 = value;
    }
}
