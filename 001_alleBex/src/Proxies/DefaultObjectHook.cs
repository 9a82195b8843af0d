/*
 * Stores the factory that SpoolManagerCommand calls to get its spool manager form; each call
 * replaces the previous one.
 */
using System;

namespace alleBex
{
    internal static class DefaultObjectHook
    {
        internal static void Invoke(Func<object> value) => SpoolManagerCommand.GetSpoolManagerForm = value;
    }
}
