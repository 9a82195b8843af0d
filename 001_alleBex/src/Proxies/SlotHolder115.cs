/*
 * Constructs a new PointManager from the given LayoutPointHelper search scope.
 */
using alleBex.Core.Revit.Points.Forms;

namespace alleBex
{
    internal static class SlotHolder115
    {
        internal static PointManager Invoke(LayoutPointHelper.SearchScope scope) => new PointManager(scope);
    }
}
