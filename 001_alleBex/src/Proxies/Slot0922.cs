/*
 * Returns the PowerShell execution-time setting, which holds a pair of stopwatches.
 */
using System;
using System.Diagnostics;

namespace alleBex
{
    internal static class Slot0922
    {
        internal static Setting<Tuple<Stopwatch, Stopwatch>> Get() => PowerShellIntegration.PowerShellExecutionTime;
    }
}
