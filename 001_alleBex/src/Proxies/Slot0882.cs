/*
 * Returns ConfigurationDataBase.SettingsFolder, a string setting.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class Slot0882
    {
        internal static Setting<string> Call() => ConfigurationDataBase.SettingsFolder;
    }
}
