/*
 * Casts an object to ViewportPlacement and returns its Location; other types throw
 * InvalidCastException.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Ridge
    {
        internal static XYZ Invoke(object placement) => ((ViewportPlacement)placement).Location;
    }
}
