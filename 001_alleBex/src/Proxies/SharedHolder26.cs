/*
 * Returns the Year component of a DateTime passed by reference.
 */
using System;

namespace alleBex
{
    internal static class SharedHolder26
    {
        internal static int GetYear(ref DateTime dateTime) => dateTime.Year;
    }
}
