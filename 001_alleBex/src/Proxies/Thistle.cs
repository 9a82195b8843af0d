/*
 * Returns Dialogs.AbandonChangesOverride as a function of two strings giving a bool.
 */
using System;

namespace alleBex
{
    internal static class Thistle
    {
        internal static Func<string, string, bool> Get() => Dialogs.AbandonChangesOverride;
    }
}
