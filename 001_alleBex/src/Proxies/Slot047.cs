/*
 * Returns the SurfaceColor of a parameter sync rule.
 */
using System.Drawing;
using alleBex.Core.Revit.ParameterSync;

namespace alleBex
{
    internal static class Slot047
    {
        internal static Color Invoke(ParameterSyncDataRule rule) => rule.SurfaceColor;
    }
}
