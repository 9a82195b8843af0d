/*
 * Sets the cut background pattern color on the override settings and returns those settings, so
 * calls can be chained.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class CutBackgroundColorSetter
    {
        internal static OverrideGraphicSettings Invoke(OverrideGraphicSettings settings, Color color) => settings.SetCutBackgroundPatternColor(color);
    }
}
