/*
 * Sets the renumber button's IsAutoNumbering flag to the given value.
 */
namespace alleBex
{
    internal static class SingletonHolder662
    {
        internal static void Invoke(RenumberCommandButton button, bool value) => button.IsAutoNumbering = value;
    }
}
