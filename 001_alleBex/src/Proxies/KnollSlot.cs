/*
 * Creates a new LocationBreakdownManager on every call, so callers never share one.
 */
using alleBex.Core.Revit.LocationArea.Forms;

namespace alleBex
{
    internal static class KnollSlot
    {
        internal static LocationBreakdownManager Get() => new LocationBreakdownManager();
    }
}
