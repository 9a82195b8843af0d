/*
 * Returns the current local date and time from the system clock.
 */
using System;

namespace alleBex
{
    internal static class Clock
    {
        internal static DateTime Now() => DateTime.Now;
    }
}
