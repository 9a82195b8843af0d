/*
 * Returns the resource text PointCoordinateSystemButtonText on each call.
 */
namespace alleBex
{
    internal static class QueueDrainer
    {
        internal static string Invoke() => Properties.Resources.PointCoordinateSystemButtonText;
    }
}
