/*
 * Sets the surface background pattern colour and returns the settings object Revit hands back, for
 * chaining.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SurfaceBackgroundColorSetter
    {
        internal static OverrideGraphicSettings Invoke(OverrideGraphicSettings settings, Color color) => settings.SetSurfaceBackgroundPatternColor(color);
    }
}
