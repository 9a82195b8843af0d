/*
 * Reads the SeismicSupportFamilyNotFoundFormat string from the project's resources on each call.
 */
namespace alleBex
{
    internal static class SingletonHolder0844
    {
        internal static string Invoke() => Properties.Resources.SeismicSupportFamilyNotFoundFormat;
    }
}
