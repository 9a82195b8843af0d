/*
 * Returns the string UIResources.StoreConfigurationTransactionName, read again on each call to
 * Call.
 */
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class UnitConversionTable
    {
        internal static string Call() => UIResources.StoreConfigurationTransactionName;
    }
}
