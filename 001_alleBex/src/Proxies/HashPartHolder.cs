/*
 * Returns the name of the user running the process, read afresh on each access.
 */
using System;

namespace alleBex
{
    internal static class HashPartHolder
    {
        internal static string Value => Environment.UserName;
    }
}
