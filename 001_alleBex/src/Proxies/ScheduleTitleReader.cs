/*
 * Returns the Title string stored on a viewport placement.
 */
namespace alleBex
{
    internal static class ScheduleTitleReader
    {
        internal static string Call(ViewportPlacement placement) => placement.Title;
    }
}
