/*
 * Returns the SharedParametersImportErrorTitle text from the project resources.
 */
namespace alleBex
{
    internal static class CellFormatterCatalog
    {
        internal static string Invoke() => Properties.Resources.SharedParametersImportErrorTitle;
    }
}
