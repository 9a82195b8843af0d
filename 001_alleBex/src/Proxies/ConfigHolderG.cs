/*
 * Writes the given string into the static ApplicationBase.Value240531, replacing its earlier
 * value.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class ConfigHolderG
    {
        internal static void Invoke(string value) => ApplicationBase.Value240531 = value;
    }
}
