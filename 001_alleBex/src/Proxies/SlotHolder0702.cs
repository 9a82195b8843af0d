/*
 * Returns the string stored under the SleevesCreatedHeading resource each time it is called.
 */
namespace alleBex
{
    internal static class SlotHolder0702
    {
        internal static string Get() => Properties.Resources.SleevesCreatedHeading;
    }
}
