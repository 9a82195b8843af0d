/*
 * Reads the IsAutoNumbering flag of a renumber command button and returns it unchanged.
 */
namespace alleBex
{
    internal static class StaticHolder743
    {
        internal static bool Invoke(RenumberCommandButton button) => button.IsAutoNumbering;
    }
}
