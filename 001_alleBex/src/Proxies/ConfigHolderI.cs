/*
 * Writes the given string into the static ApplicationBase.Value241952, replacing its earlier
 * value.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class ConfigHolderI
    {
        internal static void Invoke(string value) => ApplicationBase.Value241952 = value;
    }
}
