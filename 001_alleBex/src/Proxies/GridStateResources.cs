/*
 * Holds a static read-only GridState that nothing in the class assigns, so it keeps its default
 * value.
 */
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class GridStateResources
    {
        internal static readonly GridState GridState;
    }
}
