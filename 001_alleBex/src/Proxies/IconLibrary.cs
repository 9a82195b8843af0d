/*
 * Returns the SheetGenerationErrorsHeading string from the project resources.
 */
namespace alleBex
{
    internal static class IconLibrary
    {
        internal static string Call() => Properties.Resources.SheetGenerationErrorsHeading;
    }
}
