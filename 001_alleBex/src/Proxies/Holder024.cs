/*
 * Returns the WarningCaption string from the project resources.
 */
namespace alleBex
{
    internal static class Holder024
    {
        internal static string Get() => Properties.Resources.WarningCaption;
    }
}
