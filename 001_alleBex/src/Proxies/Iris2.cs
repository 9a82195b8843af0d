/*
 * Creates a default PowerShell initial session state, a new one per call.
 */
using System.Management.Automation.Runspaces;

namespace alleBex
{
    internal static class Iris2
    {
        internal static InitialSessionState Get() => InitialSessionState.CreateDefault();
    }
}
