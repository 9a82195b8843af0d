/*
 * Reads the InitialSpoolStatus string from a spooling configuration through its shared base type.
 */
using alleBex.Core.Revit.Spooling;

namespace alleBex
{
    internal static class InitialSpoolStatusConverter
    {
        internal static string Call(SpoolingConfigurationDataBase configuration) => configuration.InitialSpoolStatus;
    }
}
