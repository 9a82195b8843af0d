/*
 * Four priority levels whose integer values rise from Low to Critical.
 */
namespace alleBex {
    internal enum Priority : int {
        Low = 0,
        Normal = 1,
        High = 2,
        Critical = 3
    }
}
