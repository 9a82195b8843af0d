/*
 * Returns the SectionBackLabel string from the project's resources.
 */
namespace alleBex
{
    internal static class FrontNameProvider
    {
        internal static string GetName() => Properties.Resources.SectionBackLabel;
    }
}
