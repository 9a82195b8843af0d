/*
 * Sets the cut line color on override settings and returns the settings object the call gives
 * back.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder822
    {
        internal static OverrideGraphicSettings Invoke(OverrideGraphicSettings settings, Color color) => settings.SetCutLineColor(color);
    }
}
