/*
 * Defines an int-backed enum with two named states, valued zero and one.
 */
namespace alleBex {
    internal enum SlotState : int {
        Default = 0,
        Alternate = 1,
    }
}
