/*
 * Returns the runtime type handle of the RevitExtensions2 class.
 */
using System;

namespace alleBex
{
    internal static class ExportSettingsTypeHandle
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(RevitExtensions2).TypeHandle;
    }
}
