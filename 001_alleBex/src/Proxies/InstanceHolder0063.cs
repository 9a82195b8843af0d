/*
 * Reads the day of the month, from 1 to 31, of a DateTime.
 */
using System;

namespace alleBex
{
    internal static class InstanceHolder0063
    {
        internal static int GetDay(ref DateTime dateTime) => dateTime.Day;
    }
}
