/*
 * Returns SpoolManagerBase.GetDefaultSpoolGenerator as a factory delegate for spool commands.
 */
using System;

namespace alleBex
{
    internal static class InstanceHolder11610
    {
        internal static Func<SpoolCommandBase> Get() => SpoolManagerBase.GetDefaultSpoolGenerator;
    }
}
