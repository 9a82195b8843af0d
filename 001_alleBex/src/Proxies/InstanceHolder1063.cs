/*
 * Returns SpoolManagerCommand.GetSpoolManagerForm typed as a factory delegate that produces an
 * object.
 */
using System;

namespace alleBex
{
    internal static class InstanceHolder1063
    {
        internal static Func<object> Invoke() => SpoolManagerCommand.GetSpoolManagerForm;
    }
}
