/*
 * Writes the given string into the static ApplicationBase.Value240983, replacing its earlier
 * value.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class ConfigHolderH
    {
        internal static void Invoke(string value) => ApplicationBase.Value240983 = value;
    }
}
