/*
 * Reads the SpoolsHaveSheetsTitle string from the project's resources on each call.
 */
namespace alleBex
{
    internal static class SingletonHolder096
    {
        internal static string Get() => Properties.Resources.SpoolsHaveSheetsTitle;
    }
}
