/*
 * Creates a new ResetUserSettings object on every call; no instance is cached here.
 */
using alleBex.Core.Revit.Settings.UserSettings;

namespace alleBex
{
    internal static class StaticHolder524
    {
        internal static ResetUserSettings Invoke() => new ResetUserSettings();
    }
}
