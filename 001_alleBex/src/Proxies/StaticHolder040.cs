/*
 * Writes a SelectionMode2 result into element event arguments; Call and Invoke perform the same
 * assignment.
 */
namespace alleBex
{
    internal static class StaticHolder040
    {
        internal static void Call(ElementEventArgs e, SelectionMode2 result) => e.Result = result;

        internal static void Invoke(ElementEventArgs e, SelectionMode2 result) => e.Result = result;
    }
}
