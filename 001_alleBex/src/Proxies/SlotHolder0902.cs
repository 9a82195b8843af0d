/*
 * Sets the AvoidedCollision flag on a rod hanger layout to the given value.
 */
namespace alleBex
{
    internal static class SlotHolder0902
    {
        internal static void Get(RodHangerLayout layout, bool avoided) => layout.AvoidedCollision = avoided;
    }
}
