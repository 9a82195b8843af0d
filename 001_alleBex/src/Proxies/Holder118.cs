/*
 * Returns the ConfirmCaption resource string from Properties.Resources to callers.
 */
namespace alleBex
{
    internal static class Holder118
    {
        internal static string Get() => Properties.Resources.ConfirmCaption;
    }
}
