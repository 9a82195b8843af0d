/*
 * Gives the runtime type handle of the ControlExtensions type.
 */
using System;

namespace alleBex
{
    internal static class ControlPanelTypeHandle
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(ControlExtensions).TypeHandle;
    }
}
