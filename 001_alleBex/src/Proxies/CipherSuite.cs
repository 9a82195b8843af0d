/*
 * Reads the UserDefinedFunctions text from a PowerShell configuration.
 */
namespace alleBex
{
    internal static class CipherSuite
    {
        internal static string Invoke(PowerShellConfigurationData configuration) => configuration.UserDefinedFunctions;
    }
}
