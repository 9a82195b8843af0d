/*
 * Returns the MigrateDataProfilesTransactionFormat string from the project's resources.
 */
namespace alleBex
{
    internal static class LineStyleApplier
    {
        internal static string Call() => Properties.Resources.MigrateDataProfilesTransactionFormat;
    }
}
