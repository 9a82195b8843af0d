/*
 * Calls the supplied factory delegate once and returns the spool command it creates.
 */
using System;

namespace alleBex
{
    internal static class SlotHolder0782
    {
        internal static SpoolCommandBase Invoke(Func<SpoolCommandBase> createGenerator) => createGenerator();
    }
}
