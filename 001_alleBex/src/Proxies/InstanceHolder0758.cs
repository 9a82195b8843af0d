/*
 * Returns the Action<string, string> held in the static Dialogs.WarningOverride member.
 */
using System;

namespace alleBex
{
    internal static class InstanceHolder0758
    {
        internal static Action<string, string> Get() => Dialogs.WarningOverride;
    }
}
