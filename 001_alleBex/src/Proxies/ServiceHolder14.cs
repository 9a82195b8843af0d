/*
 * Returns the runspace in which the PowerShell instance runs its commands.
 */
using System.Management.Automation;
using System.Management.Automation.Runspaces;

namespace alleBex
{
    internal static class ServiceHolder14
    {
        internal static Runspace Invoke(PowerShell powerShell) => powerShell.Runspace;
    }
}
