/*
 * Returns the month, from 1 through 12, of a date passed by reference.
 */
using System;

namespace alleBex
{
    internal static class SingletonHolder0866
    {
        internal static int GetMonth(ref DateTime dateTime) => dateTime.Month;
    }
}
