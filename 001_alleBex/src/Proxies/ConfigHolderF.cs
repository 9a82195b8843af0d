/*
 * Writes the given string into the static ApplicationBase.Value240006, replacing its earlier
 * value.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class ConfigHolderF
    {
        internal static void Invoke(string value) => ApplicationBase.Value240006 = value;
    }
}
