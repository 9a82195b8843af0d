/*
 * Returns the minute part, 0 to 59, of a DateTime passed by reference.
 */
using System;

namespace alleBex
{
    internal static class Holder010
    {
        internal static int GetMinute(ref DateTime dateTime) => dateTime.Minute;
    }
}
