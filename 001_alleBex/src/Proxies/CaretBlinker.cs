/*
 * Reads the PowerShell data table names from a run settings object.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class CaretBlinker
    {
        internal static IEnumerable<string> Invoke(IPowerShellRunSettings settings) => settings.PowerShellDataTableNames;
    }
}
