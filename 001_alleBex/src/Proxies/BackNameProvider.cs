/*
 * Returns the SectionRightLabel text from the add-in's resources.
 */
namespace alleBex
{
    internal static class BackNameProvider
    {
        internal static string GetName() => Properties.Resources.SectionRightLabel;
    }
}
