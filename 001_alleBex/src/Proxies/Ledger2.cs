/*
 * Returns the InitialSessionState of a PowerShell Runspace.
 */
using System.Management.Automation.Runspaces;

namespace alleBex
{
    internal static class Ledger2
    {
        internal static InitialSessionState Invoke(Runspace runspace) => runspace.InitialSessionState;
    }
}
