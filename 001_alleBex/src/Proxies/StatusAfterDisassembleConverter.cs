/*
 * Returns the Status_AfterUnassemble string held by the given SpoolingConfigurationData.
 */
using alleBex.Mechanical.Revit.Spooling;

namespace alleBex
{
    internal static class StatusAfterDisassembleConverter
    {
        internal static string Invoke(SpoolingConfigurationData configuration) => configuration.Status_AfterUnassemble;
    }
}
