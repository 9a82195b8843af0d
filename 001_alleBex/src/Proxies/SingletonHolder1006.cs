/*
 * Returns the project resource display name for seismic supports.
 */
namespace alleBex
{
    internal static class SingletonHolder1006
    {
        internal static string Invoke() => Properties.Resources.SeismicSupportDisplayName;
    }
}
