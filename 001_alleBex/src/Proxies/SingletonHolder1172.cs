/*
 * Returns the project resource display name for planar face selection.
 */
namespace alleBex
{
    internal static class SingletonHolder1172
    {
        internal static string Invoke() => Properties.Resources.PlanarFaceSelectDisplayName;
    }
}
