/*
 * Returns the HangerClashButtonText string from the project resources.
 */
namespace alleBex
{
    internal static class Slot052
    {
        internal static string Invoke() => Properties.Resources.HangerClashButtonText;
    }
}
