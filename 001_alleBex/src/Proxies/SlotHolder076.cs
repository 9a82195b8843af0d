/*
 * Reads the CutColor of a parameter sync rule as a System.Drawing.Color value.
 */
using System.Drawing;
using alleBex.Core.Revit.ParameterSync;

namespace alleBex
{
    internal static class SlotHolder076
    {
        internal static Color Invoke(ParameterSyncDataRule rule) => rule.CutColor;
    }
}
