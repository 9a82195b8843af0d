/*
 * Sets the surface foreground pattern id on the override settings and returns the settings object
 * that Revit hands back.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder992
    {
        internal static OverrideGraphicSettings Invoke(OverrideGraphicSettings settings, ElementId patternId) => settings.SetSurfaceForegroundPatternId(patternId);
    }
}
