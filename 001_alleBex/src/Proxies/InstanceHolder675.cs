/*
 * Runs the given factory once and returns the hanger placement it builds.
 */
using System;

namespace alleBex
{
    internal static class InstanceHolder675
    {
        internal static HangerPlacementBase Invoke(Func<HangerPlacementBase> factory) => factory();
    }
}
