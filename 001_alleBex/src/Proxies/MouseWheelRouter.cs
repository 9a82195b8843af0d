/*
 * Returns the AbandonChangesCaption string from the project resources.
 */
namespace alleBex
{
    internal static class MouseWheelRouter
    {
        internal static string Get() => Properties.Resources.AbandonChangesCaption;
    }
}
