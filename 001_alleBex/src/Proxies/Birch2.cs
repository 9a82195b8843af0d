/*
 * Converts a DateTime to UTC; a value already of kind Utc comes back unchanged.
 */
using System;

namespace alleBex
{
    internal static class Birch2
    {
        internal static DateTime ToUniversalTime(ref DateTime dateTime) => dateTime.ToUniversalTime();
    }
}
