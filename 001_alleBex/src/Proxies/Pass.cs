/*
 * Returns the resource text PointManagerDisplayNameFormat on each call.
 */
namespace alleBex
{
    internal static class Pass
    {
        internal static string Invoke() => Properties.Resources.PointManagerDisplayNameFormat;
    }
}
