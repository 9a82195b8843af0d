/*
 * Writes the given string into the static ApplicationBase.Value245573, replacing its earlier
 * value.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class ConfigHolderL
    {
        internal static void Invoke(string value) => ApplicationBase.Value245573 = value;
    }
}
