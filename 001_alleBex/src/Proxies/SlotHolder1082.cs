/*
 * Returns the string stored under the PointCoordinateSystemDisplayNameFormat resource each time it
 * is called.
 */
namespace alleBex
{
    internal static class SlotHolder1082
    {
        internal static string Invoke() => Properties.Resources.PointCoordinateSystemDisplayNameFormat;
    }
}
