/*
 * Returns the array of PlanarPatch rows held by the given ElementGrid.
 */
namespace alleBex
{
    internal static class RivetSet
    {
        internal static PlanarPatch[] Invoke(ElementGrid grid) => grid.Rows;
    }
}
