/*
 * Returns the PackagedSpoolsQuestion string from the project's Properties.Resources.
 */
namespace alleBex
{
    internal static class Holder0826
    {
        internal static string Get() => Properties.Resources.PackagedSpoolsQuestion;
    }
}
