/*
 * Adds a variable entry to a PowerShell initial session state's variable collection, so a
 * PowerShell instance built from that state defines the variable.
 */
using System.Management.Automation.Runspaces;

namespace alleBex
{
    internal static class SelfInstanceHolder14
    {
        internal static void Invoke(InitialSessionStateEntryCollection<SessionStateVariableEntry> variables, SessionStateVariableEntry variable) => variables.Add(variable);
    }
}
