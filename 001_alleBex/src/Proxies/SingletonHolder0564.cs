/*
 * Reads the SectionFrontLabel string from the project's resources on each call.
 */
namespace alleBex
{
    internal static class SingletonHolder0564
    {
        internal static string GetName() => Properties.Resources.SectionFrontLabel;
    }
}
