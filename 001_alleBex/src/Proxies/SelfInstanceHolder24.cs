/*
 * Creates a PowerShell instance from an initial session state, such as one filled by
 * SelfInstanceHolder14.
 */
using System.Management.Automation;
using System.Management.Automation.Runspaces;

namespace alleBex
{
    internal static class SelfInstanceHolder24
    {
        internal static PowerShell Get(InitialSessionState sessionState) => PowerShell.Create(sessionState);
    }
}
