/*
 * Sets the surface foreground pattern color on the override settings and returns the same settings
 * object, so calls can be chained.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SentinelHolder040
    {
        internal static OverrideGraphicSettings Invoke(OverrideGraphicSettings settings, Color color) => settings.SetSurfaceForegroundPatternColor(color);
    }
}
