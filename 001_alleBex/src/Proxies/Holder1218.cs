/*
 * Assigns the given detail number string to the viewport placement's DetailNumber.
 */
namespace alleBex
{
    internal static class Holder1218
    {
        internal static void Call(ViewportPlacement placement, string detailNumber) => placement.DetailNumber = detailNumber;
    }
}
