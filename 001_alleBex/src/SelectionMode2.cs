/*
 * Int-backed enum of three selection values, numbered explicitly from 0 to 2.
 */
#pragma warning disable CS1591

namespace alleBex
{
    internal enum SelectionMode2 : int
    {
        First = 0,
        Second = 1,
        Third = 2,
    }
}
