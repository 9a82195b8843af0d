/*
 * Declares two internal enums, each with two members and no behavior.
 */
namespace alleBex
{
    internal enum ToggleState
    {
        /// <summary>
        /// Inactive is zero, so default(ToggleState) is Inactive.
        /// </summary>
        Inactive,
        Active,
    }

    internal enum SelectionMode
    {
        First,
        Second,
    }
}
