/*
 * Returns the notice override action, which takes two strings, from Dialogs.
 */
using System;

namespace alleBex
{
    internal static class InstanceHolder1098
    {
        internal static Action<string, string> Get() => Dialogs.NoticeOverride;
    }
}
