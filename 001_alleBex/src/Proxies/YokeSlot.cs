/*
 * Compares two objects by reference, so two separately boxed equal values compare unequal.
 */
namespace alleBex
{
    internal static class YokeSlot
    {
        internal static bool Invoke(object first, object second) => first == second;
    }
}
