/*
 * Returns the ManualSleevesModeCaption text from the project resources.
 */
namespace alleBex
{
    internal static class CaptionHolder
    {
        internal static string Get() => Properties.Resources.ManualSleevesModeCaption;
    }
}
