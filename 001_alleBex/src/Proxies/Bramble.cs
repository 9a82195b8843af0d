/*
 * Returns the TitleBlockProblemsCaption text from the project resources.
 */
namespace alleBex
{
    internal static class Bramble
    {
        internal static string Invoke() => Properties.Resources.TitleBlockProblemsCaption;
    }
}
