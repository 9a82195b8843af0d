/*
 * Returns the project resource string PlanarFaceSelectPrompt for picking a planar face.
 */
namespace alleBex
{
    internal static class SingletonHolder1127
    {
        internal static string Invoke() => Properties.Resources.PlanarFaceSelectPrompt;
    }
}
