/*
 * Returns the RotatePinnedElementsSkipped text from the project resources, read on each call.
 */
namespace alleBex
{
    internal static class Ivory2
    {
        internal static string Call() => Properties.Resources.RotatePinnedElementsSkipped;
    }
}
