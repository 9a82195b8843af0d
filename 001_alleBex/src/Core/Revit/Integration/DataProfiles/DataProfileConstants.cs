namespace alleBex.Core.Revit.Integration.DataProfiles
{
    /// <summary>
    /// Where the data profiles configuration is stored in a document: its extensible-storage
    /// schema and field. Changing either one stops earlier saved profiles from being found.
    /// </summary>
    internal static class DataProfileConstants
    {
        // A fresh GUID of this build's own: the original storage schema id is hidden data, not part of this build.
        internal const string BatchPropertyManagerSchemaGuid = "C2B7E5A1-94D3-4F6E-8A02-3E71B9D4C658";

        internal const string BatchPropertyManagerSchemaFieldName = "DataProfiles";
    }
}
