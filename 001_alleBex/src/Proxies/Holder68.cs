/*
 * Returns the hour, from 0 to 23, of a DateTime passed by reference.
 */
using System;

namespace alleBex
{
    internal static class Holder68
    {
        internal static int GetHour(ref DateTime dateTime) => dateTime.Hour;
    }
}
