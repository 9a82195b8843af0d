/*
 * Returns whatever two-string action Dialogs.ErrorOverride holds at the moment of the call.
 */
using System;

namespace alleBex
{
    internal static class SingletonHolder0996
    {
        internal static Action<string, string> Get() => Dialogs.ErrorOverride;
    }
}
