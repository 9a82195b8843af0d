/*
 * Sets the cut foreground pattern on the settings and returns the same settings object, so further
 * setter calls can be chained.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder924
    {
        internal static OverrideGraphicSettings Invoke(OverrideGraphicSettings settings, ElementId patternId) => settings.SetCutForegroundPatternId(patternId);
    }
}
