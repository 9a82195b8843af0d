/*
 * Returns the duplicate ID message for location assignment from the resources.
 */
namespace alleBex
{
    internal static class DuplicateIdMessage
    {
        internal static string Invoke() => Properties.Resources.AssignLocationDuplicateIdMessage;
    }
}
