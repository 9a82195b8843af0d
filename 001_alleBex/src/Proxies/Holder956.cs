/*
 * Reads the Second component, 0 to 59, of a DateTime passed by reference.
 */
using System;

namespace alleBex
{
    internal static class Holder956
    {
        internal static int GetSecond(ref DateTime dateTime) => dateTime.Second;
    }
}
