/*
 * Returns the Properties.Resources.ManualSleeveButtonText string without any change.
 */
namespace alleBex
{
    internal static class Holder976
    {
        internal static string Get() => Properties.Resources.ManualSleeveButtonText;
    }
}
