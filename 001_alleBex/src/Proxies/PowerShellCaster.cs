/*
 * Returns the object as a PowerShell instance, or null for any other type.
 */
using System.Management.Automation;

namespace alleBex
{
    internal static class PowerShellCaster
    {
        internal static PowerShell TryCast(object value) => value as PowerShell;
    }
}
