/*
 * Writes the given string into the static ApplicationBase.Value246157, replacing its earlier
 * value.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class ConfigHolderM
    {
        internal static void Invoke(string value) => ApplicationBase.Value246157 = value;
    }
}
