/*
 * Writes the given flag into the static ApplicationBase.Flag53008, replacing its earlier value.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class ConfigFlagA
    {
        internal static void Invoke(bool value) => ApplicationBase.Flag53008 = value;
    }
}
