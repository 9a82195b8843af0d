/*
 * Sets the PowerShell ExecutionPolicy on an InitialSessionState, which affects runspaces that are
 * created from it afterwards.
 */
using Microsoft.PowerShell;
using System.Management.Automation.Runspaces;

namespace alleBex
{
    internal static class SelfHolder162
    {
        internal static void Invoke(InitialSessionState sessionState, ExecutionPolicy policy) => sessionState.ExecutionPolicy = policy;
    }
}
