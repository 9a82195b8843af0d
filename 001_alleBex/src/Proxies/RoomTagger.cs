/*
 * Returns the SelectionFilterToolTip string from the project's resources on each call.
 */
namespace alleBex
{
    internal static class RoomTagger
    {
        internal static string Invoke() => Properties.Resources.SelectionFilterToolTip;
    }
}
