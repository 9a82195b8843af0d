/*
 * Returns Dialogs.ConfirmOverride as a delegate that takes two strings and returns a bool.
 */
using System;

namespace alleBex
{
    internal static class ViewCropper
    {
        internal static Func<string, string, bool> Get() => Dialogs.ConfirmOverride;
    }
}
