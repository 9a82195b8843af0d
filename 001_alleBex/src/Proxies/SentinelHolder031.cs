/*
 * Appends a statement separator to the PowerShell pipeline and returns the same instance for
 * chaining.
 */
using System.Management.Automation;

namespace alleBex
{
    internal static class SentinelHolder031
    {
        internal static PowerShell Invoke(PowerShell powerShell) => powerShell.AddStatement();
    }
}
