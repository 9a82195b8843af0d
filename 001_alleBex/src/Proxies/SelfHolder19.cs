/*
 * Creates a new OverrideGraphicSettings with no overrides set; Call and Get are identical.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder19
    {
        internal static OverrideGraphicSettings Call() => new OverrideGraphicSettings();

        internal static OverrideGraphicSettings Get() => new OverrideGraphicSettings();
    }
}
