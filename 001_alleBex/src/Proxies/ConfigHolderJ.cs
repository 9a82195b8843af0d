/*
 * Writes the given string into the static ApplicationBase.Value242368, replacing its earlier
 * value.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class ConfigHolderJ
    {
        internal static void Invoke(string value) => ApplicationBase.Value242368 = value;
    }
}
