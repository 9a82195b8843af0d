/*
 * Returns SheetSpoolCommand.GetDefaultStatus as a delegate that gives a string.
 */
using System;

namespace alleBex
{
    internal static class KestrelIsland
    {
        internal static Func<string> Invoke() => SheetSpoolCommand.GetDefaultStatus;
    }
}
