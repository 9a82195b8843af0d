/*
 * Sets the cut foreground pattern color on the override settings and returns those settings, so
 * calls can be chained.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class CutForegroundColorSetter
    {
        internal static OverrideGraphicSettings Invoke(OverrideGraphicSettings settings, Color color) => settings.SetCutForegroundPatternColor(color);
    }
}
