/*
 * Returns the millisecond part, from 0 through 999, of a date passed by reference.
 */
using System;

namespace alleBex
{
    internal static class SingletonHolder0873
    {
        internal static int GetMillisecond(ref DateTime dateTime) => dateTime.Millisecond;
    }
}
