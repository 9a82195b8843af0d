/*
 * Reads the Columns array of planar patches from an element grid.
 */
namespace alleBex
{
    internal static class GridPatchesHolder
    {
        internal static PlanarPatch[] Invoke(ElementGrid grid) => grid.Columns;
    }
}
