/*
 * Returns the string stored under the RenumberSpoolsQuestion resource each time it is called.
 */
namespace alleBex
{
    internal static class SlotHolder0562
    {
        internal static string Get() => Properties.Resources.RenumberSpoolsQuestion;
    }
}
