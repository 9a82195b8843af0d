/*
 * Returns the string stored under the RenumberSpoolCountFormat resource each time it is called.
 */
namespace alleBex
{
    internal static class SlotHolder0732
    {
        internal static string Get() => Properties.Resources.RenumberSpoolCountFormat;
    }
}
