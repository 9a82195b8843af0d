/*
 * Returns the IdeasButtonText string from the project resources.
 */
namespace alleBex
{
    internal static class VesperSlot
    {
        internal static string Invoke() => Properties.Resources.IdeasButtonText;
    }
}
