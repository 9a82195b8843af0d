/*
 * Sets the surface background pattern id on override settings and returns the settings object, so
 * calls can be chained.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PatternIdSetter
    {
        internal static OverrideGraphicSettings Invoke(OverrideGraphicSettings settings, ElementId patternId) => settings.SetSurfaceBackgroundPatternId(patternId);
    }
}
