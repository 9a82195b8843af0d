/*
 * Assigns the given string factory to SheetSpoolCommand.GetDefaultStatus.
 */
using System;

namespace alleBex
{
    internal static class ServiceHolder32
    {
        internal static void Invoke(Func<string> value) => SheetSpoolCommand.GetDefaultStatus = value;
    }
}
