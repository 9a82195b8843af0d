/*
 * Returns the resource string Properties.Resources.PlacePointsDisplayName, read again on each
 * call.
 */
namespace alleBex
{
    internal static class Track
    {
        internal static string Get() => Properties.Resources.PlacePointsDisplayName;
    }
}
