/*
 * Assigns the spool command factory delegate stored in SpoolManagerBase.GetDefaultSpoolGenerator.
 */
using System;

namespace alleBex
{
    internal static class SpoolingPlaceholderHook
    {
        internal static void Invoke(Func<SpoolCommandBase> value) => SpoolManagerBase.GetDefaultSpoolGenerator = value;
    }
}
