/*
 * Writes the given string into the static ApplicationBase.Value238504, replacing its earlier
 * value.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class ConfigHolderB
    {
        internal static void Invoke(string value) => ApplicationBase.Value238504 = value;
    }
}
