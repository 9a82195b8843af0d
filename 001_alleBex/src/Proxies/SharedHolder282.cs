/*
 * Returns the SheetGenerationErrorsTitle string from Properties.Resources.
 */
namespace alleBex
{
    internal static class SharedHolder282
    {
        internal static string Call() => Properties.Resources.SheetGenerationErrorsTitle;
    }
}
